namespace garveRo
{
    using System;

    public class StringDecoding
    {
        public static string ToUnicode(string source)
        {
            System.Text.UnicodeEncoding unicode = new System.Text.UnicodeEncoding();
            string rstr = string.Empty;
          
                string[] str = { "<br>" };
                string[] source1 = source.Split(str, StringSplitOptions.None);

                foreach (string s in source1)
                {

                    byte[] encodedBytes = unicode.GetBytes(s);
                    for (int i = 0; i < encodedBytes.Length; i++)
                    {
                        // For 'A' the bytes are 65,0, so 0*256+65 gives "&#65".
                        rstr = rstr + @"&#" + (encodedBytes[i + 1] * 256 + encodedBytes[i]).ToString();
                        // Together with the loop's increment this steps two bytes at a time.
                        // UTF-16 output always has an even byte count, so i+1 stays in range.
                        i++;
                    }
                    // Added after every segment, the last one included, so "a<br>b" yields
                    // "&#97<br>&#98<br>".
                    rstr = rstr + "<br>";
                }
            

           
            return rstr;

        }



        public static string ToUni(string source)
        {
            System.Text.UnicodeEncoding unicode = new System.Text.UnicodeEncoding();
            string rstr = string.Empty;
            byte[] encodedBytes = unicode.GetBytes(source);
            
                for (int i = 0; i < encodedBytes.Length; i++)
                {
                    rstr = rstr + @"\u" + (encodedBytes[i + 1] * 256 + encodedBytes[i]).ToString();
                    i++;
                }
            
            return rstr;

        }
    }
}
