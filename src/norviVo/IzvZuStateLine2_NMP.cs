/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace norviVo
{
    public class IzvZuStateLine2_NMP
    {
        public IzvZuStateLine2_NMP()
        {

        }
    }
}
