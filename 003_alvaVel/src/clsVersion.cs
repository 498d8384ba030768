namespace alvaVel
{
    /// <summary>
    /// Version of the controls library, as the update check reads it.
    /// </summary>
    public class clsVersion
    {
        public static string strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
    }
}
