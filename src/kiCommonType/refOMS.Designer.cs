namespace kiCommonType
{
  partial class refOMS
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
      // refOMS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "refOMS";
      this.Size = new System.Drawing.Size(2065, 886);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
