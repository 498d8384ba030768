using System;

namespace aldeLia
{
    /// <summary>
    /// Raised by ctrlDateBox when the entered date turns valid or invalid.
    /// </summary>
    public delegate void ValidChangeEventHandle(object sender, EventArgs e);
}
