/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace norviVo
{
    public class AbrisPoint_NMP
    {
        public AbrisPoint_NMP()
        {

        }
    }
}
