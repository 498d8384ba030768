/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace norviVo
{
    public class IzvZuStateLine1_NMP
    {
        public IzvZuStateLine1_NMP()
        {

        }
    }
}
