/*
 * Declares static fields of the points property-page control; being static, each value is shared
 * by every instance of the control in the process.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

using kiCommonType;
using alvaVel;
using SourceGrid;

namespace velriTo
{
	public partial class _ctrlObjectPoints : System.Windows.Forms.UserControl , IALLPropPage<ALLObjectInfoItem> , IALLPropPage<ALLObjPartInfoItem> , IALLDataChangeAuto
	{
		public static string lmMask="YOUR_MASK_KEY";
		private static int numpointMI=0;
		private static bool ReNumMI=false;


	}
}
