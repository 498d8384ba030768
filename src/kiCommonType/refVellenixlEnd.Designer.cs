// ReSharper disable once CheckNamespace
namespace kiCommonType
{
  partial class refVellenixlEnd
  {
    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // refVellenixlEnd
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "refVellenixlEnd";
      this.Size = new System.Drawing.Size(2065, 886);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
