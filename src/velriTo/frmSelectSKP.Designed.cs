/*
 * A settings dialog edits one flat value or a table of up to five length thresholds with a value
 * for each, plus a sixth value, and stores them in SetupParams. LoadData reads the stored text
 * into the input controls. SelectChange and SetEnabled decide which controls are editable and
 * which may stay empty. CheckData validates the thresholds and enables saving. btnSave_Click
 * writes the text back under the same keys, and GetParam hands the parsed numbers to the caller as
 * a CalcSKP.
 */
using System;
using kiCommonType;

namespace velriTo {
	public partial class frmSelectSKP : System.Windows.Forms.Form {
		/// <summary>
		/// Order matters: the controls must exist before LoadData fills them, and SelectChange runs
		/// last so the editable state matches the radio button loaded by the designer.
		/// </summary>
		public frmSelectSKP() {
			InitializeComponent();
			LoadData();
			SelectChange();
		}


		/// <summary>
		/// Fixed mode makes only ucFix required and editable, and locks every tier. Tiered mode
		/// locks ucFix. The tier flags set here are not final, because CheckData calls SetEnabled,
		/// which makes tiers 2 to 5 optional again.
		/// </summary>
		public void SelectChange() {
			if (rbFix.Checked) {
				ucFix.ucNullable = false;
				ucFix.ucReadOnly = false;

				ucLen1.ucNullable = true;
				ucLen1.ucReadOnly = true;
				ucVal1.ucNullable = true;
				ucVal1.ucReadOnly = true;

				ucLen2.ucNullable = true;
				ucLen2.ucReadOnly = true;
				ucVal2.ucNullable = true;
				ucVal2.ucReadOnly = true;

				ucLen3.ucNullable = true;
				ucLen3.ucReadOnly = true;
				ucVal3.ucNullable = true;
				ucVal3.ucReadOnly = true;

				ucLen4.ucNullable = true;
				ucLen4.ucReadOnly = true;
				ucVal4.ucNullable = true;
				ucVal4.ucReadOnly = true;

				ucLen5.ucNullable = true;
				ucLen5.ucReadOnly = true;
				ucVal5.ucNullable = true;
				ucVal5.ucReadOnly = true;

				ucVal6.ucNullable = true;
				ucVal6.ucReadOnly = true;
			}
			else {
				ucFix.ucNullable = true;
				ucFix.ucReadOnly = true;

				ucLen1.ucNullable = false;
				ucLen1.ucReadOnly = false;
				ucVal1.ucNullable = false;
				ucVal1.ucReadOnly = false;

				ucLen2.ucNullable = true;
				ucLen2.ucReadOnly = false;
				ucVal2.ucNullable = true;
				ucVal2.ucReadOnly = false;

				ucLen3.ucNullable = false;
				ucLen3.ucReadOnly = false;
				ucVal3.ucNullable = false;
				ucVal3.ucReadOnly = false;

				ucLen4.ucNullable = false;
				ucLen4.ucReadOnly = false;
				ucVal4.ucNullable = false;
				ucVal4.ucReadOnly = false;

				ucLen5.ucNullable = false;
				ucLen5.ucReadOnly = false;
				ucVal5.ucNullable = false;
				ucVal5.ucReadOnly = false;

				ucVal6.ucNullable = false;
				ucVal6.ucReadOnly = false;
			}
			CheckData();
		}

		/// <summary>
		/// Does nothing in fixed mode. In tiered mode, tier 1 is mandatory. Each later value is
		/// required only when its length is filled in. A blank length also forces its value to
		/// double.MinValue, checked from tier 5 down to tier 2.
		/// </summary>
		public void SetEnabled() {
			if (!rbFix.Checked) {
				ucLen1.ucNullable = false;
				ucLen1.ucReadOnly = false;
				ucVal1.ucNullable = false;
				ucVal1.ucReadOnly = false;

				ucLen2.ucNullable = true;
				ucLen2.ucReadOnly = false;
				ucVal2.ucNullable = (String.IsNullOrEmpty(ucLen2.ucTextValue));
				ucVal2.ucReadOnly = false;

				ucLen3.ucNullable = true;
				ucLen3.ucReadOnly = false;
				ucVal3.ucNullable = (String.IsNullOrEmpty(ucLen3.ucTextValue));
				ucVal3.ucReadOnly = false;

				ucLen4.ucNullable = true;
				ucLen4.ucReadOnly = false;
				ucVal4.ucNullable = (String.IsNullOrEmpty(ucLen4.ucTextValue));
				ucVal4.ucReadOnly = false;

				ucLen5.ucNullable = true;
				ucLen5.ucReadOnly = false;
				ucVal5.ucNullable = (String.IsNullOrEmpty(ucLen5.ucTextValue));
				ucVal5.ucReadOnly = false;

				if (String.IsNullOrEmpty(ucLen5.ucTextValue)) ucVal5.ucDoubleValue=double.MinValue;
				if (String.IsNullOrEmpty(ucLen4.ucTextValue)) ucVal4.ucDoubleValue = double.MinValue;
				if (String.IsNullOrEmpty(ucLen3.ucTextValue)) ucVal3.ucDoubleValue = double.MinValue;
				if (String.IsNullOrEmpty(ucLen2.ucTextValue)) ucVal2.ucDoubleValue = double.MinValue;
			}
		}

		/// <summary>
		/// Each key matches the control name, and btnSave_Click writes under the same keys. The
		/// numeric defaults go through double.ToString(), so the stored text uses the current
		/// culture's decimal separator.
		/// </summary>
		public void LoadData() {
			this.ucFix.ucTextValue = SetupParams.GetValueEmpty("ucFix", (0.01).ToString());
			this.ucLen1.ucTextValue = SetupParams.GetValueEmpty("ucLen1", "1");
			this.ucVal1.ucTextValue = SetupParams.GetValueEmpty("ucVal1", (0.01).ToString());

			this.ucLen2.ucTextValue = SetupParams.GetValueEmpty("ucLen2", "6");
			this.ucVal2.ucTextValue = SetupParams.GetValueEmpty("ucVal2", (0.03).ToString());

			this.ucLen3.ucTextValue = SetupParams.GetValueEmpty("ucLen3", "12");
			this.ucVal3.ucTextValue = SetupParams.GetValueEmpty("ucVal3", (0.05).ToString());

			this.ucLen4.ucTextValue = SetupParams.GetValueEmpty("ucLen4", "24");
			this.ucVal4.ucTextValue = SetupParams.GetValueEmpty("ucVal4", (0.08).ToString());

			this.ucLen5.ucTextValue = SetupParams.GetValueEmpty("ucLen5", "100");
			this.ucVal5.ucTextValue = SetupParams.GetValueEmpty("ucVal5", (0.3).ToString());

			this.ucVal6.ucTextValue = SetupParams.GetValueEmpty("ucVal6", (0.3).ToString());

			CheckData();
		}

		/// <summary>
		/// SetEnabled runs first, so the required flags and any double.MinValue resets are in place
		/// before validation.
		/// </summary>
		public void CheckData() {
			SetEnabled();

			// Since & binds tighter than ||, each length is valid when it is greater than a
			// positive previous length, when both are zero, or when it is zero after a
			// non-negative length. With the defaults 1, 6, 12, 24, 100 every check passes. If
			// ucLen3 is 0, ucLen4 passes only when it is also 0, so zero thresholds can appear
			// only at the end.
			ucLen2.ucValOK = ((ucLen2.ucDoubleValue > ucLen1.ucDoubleValue) & (ucLen1.ucDoubleValue > 0) || (ucLen1.ucDoubleValue == 0 & ucLen2.ucDoubleValue == 0) || (ucLen2.ucDoubleValue == 0 & ucLen1.ucDoubleValue >= 0));
			ucLen3.ucValOK = ((ucLen3.ucDoubleValue > ucLen2.ucDoubleValue) & (ucLen2.ucDoubleValue > 0) || (ucLen2.ucDoubleValue == 0 & ucLen3.ucDoubleValue == 0) || (ucLen3.ucDoubleValue == 0 & ucLen2.ucDoubleValue >= 0));
			ucLen4.ucValOK = ((ucLen4.ucDoubleValue > ucLen3.ucDoubleValue) & (ucLen3.ucDoubleValue > 0) || (ucLen3.ucDoubleValue == 0 & ucLen4.ucDoubleValue == 0) || (ucLen4.ucDoubleValue == 0 & ucLen3.ucDoubleValue >= 0));
			ucLen5.ucValOK = ((ucLen5.ucDoubleValue > ucLen4.ucDoubleValue) & (ucLen4.ucDoubleValue > 0) || (ucLen4.ucDoubleValue == 0 & ucLen5.ucDoubleValue == 0) || (ucLen5.ucDoubleValue == 0 & ucLen4.ucDoubleValue >= 0));

			// The non-short-circuit & calls GetOK on all twelve controls. Save stays disabled
			// until every one of them reports OK.
			btnSave.Enabled = ucFix.GetOK() & ucLen1.GetOK() & ucVal1.GetOK() & ucLen2.GetOK() & ucVal2.GetOK() & ucLen3.GetOK() & ucVal3.GetOK() & ucLen4.GetOK() & ucVal4.GetOK() & ucLen5.GetOK() & ucVal5.GetOK() & ucVal6.GetOK();
		}

		private void rbFix_CheckedChanged(object sender, EventArgs e) {
			SelectChange();
		}

		/// <summary>
		/// Saves the raw text with no check of its own. It relies on CheckData having disabled the
		/// button while any field was invalid.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e) {
			kiCommonType.SetupParams.AlterParam("ucFix", this.ucFix.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucLen1", this.ucLen1.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal1", this.ucVal1.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucLen2", this.ucLen2.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal2", this.ucVal2.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucLen3", this.ucLen3.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal3", this.ucVal3.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucLen4", this.ucLen4.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal4", this.ucVal4.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucLen5", this.ucLen5.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal5", this.ucVal5.ucTextValue);
			kiCommonType.SetupParams.AlterParam("ucVal6", this.ucVal6.ucTextValue);
		}

		/// <summary>
		/// Any text change that is wired to this handler reruns the whole validation. The change
		/// and ok arguments are ignored.
		/// </summary>
		private void ucFix_TextChangedEvent(object sender, bool chahged, bool ok) {
			CheckData();
		}

		/// <summary>
		/// Values come from ucDoubleValue, not from the stored text. A blank tier therefore carries
		/// whatever SetEnabled left in it, such as double.MinValue. cbSquare is passed through and
		/// never saved to SetupParams.
		/// </summary>
		public kiCommonType.CalcSKP GetParam() {
			return new kiCommonType.CalcSKP() {
				prFix = rbFix.Checked,
				Fix = ucFix.ucDoubleValue,
				Len1 = ucLen1.ucDoubleValue, Val1 = ucVal1.ucDoubleValue,
				Len2 = ucLen2.ucDoubleValue, Val2 = ucVal2.ucDoubleValue,
				Len3 = ucLen3.ucDoubleValue, Val3 = ucVal3.ucDoubleValue,
				Len4 = ucLen4.ucDoubleValue, Val4 = ucVal4.ucDoubleValue,
				Len5 = ucLen5.ucDoubleValue, Val5 = ucVal5.ucDoubleValue,
				Val6 = ucVal6.ucDoubleValue,
				prSquare = cbSquare.Checked
			};
		}
	}
}
