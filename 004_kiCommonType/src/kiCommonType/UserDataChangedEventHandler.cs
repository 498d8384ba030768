using System;

namespace kiCommonType
{
    /// <summary>
    /// Raised by the reference controls when the user changes their data; checkdata tells
    /// whether the data passed its check.
    /// </summary>
    public delegate void UserDataChangedEventHandler(object sender, bool checkdata, EventArgs e);
}
