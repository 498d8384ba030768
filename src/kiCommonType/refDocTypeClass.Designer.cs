namespace kiCommonType
{
  partial class refDocTypeClass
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
      // refDocTypeClass
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "refDocTypeClass";
      this.Size = new System.Drawing.Size(1187, 507);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
