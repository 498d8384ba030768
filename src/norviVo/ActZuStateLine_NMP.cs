/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace norviVo
{
    public class ActZuStateLine_NMP
    {
        public ActZuStateLine_NMP()
        {

        }
    }
}
