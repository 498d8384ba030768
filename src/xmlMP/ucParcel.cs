/*
 * A one-row control that shows an object's number, with two options; RelatedSquare reports whether
 * the first option was chosen.
 */
using System;
using System.Windows.Forms;

namespace xmlMP
{
    public partial class ucParcel : UserControl
    {
        public bool RelatedSquare
        {
            get { return radioButton1.Checked; }
        }
        public kiCommonType.ALLObjectInfoItem Object = null;
        public ucParcel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call resets the choice to the second option and stores the object.
        /// </summary>
        public void Init(kiCommonType.ALLObjectInfoItem obj)
        {
            radioButton2.Checked = true;
            label1.Text = obj.zuVellenixlNumber;
            Object = obj;
        }


    }
}
