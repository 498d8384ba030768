// ReSharper disable once CheckNamespace
namespace kiCommonType
{
  partial class refDocName
  {
	private void InitializeComponent()
	{
	  this.SuspendLayout();
	  // 
	  // refDocName
	  // 
	  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	  this.Name = "refDocName";
	  this.Size = new System.Drawing.Size(900, 265);
	  this.ResumeLayout(false);
	  this.PerformLayout();

	}
  }
}
