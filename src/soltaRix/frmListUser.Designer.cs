namespace soltaRix
{
partial class frmListUser
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListUser));
        this.ucGrid = new alvaVel.ucTextGrid();
        this.SuspendLayout();
        // 
        // ucGrid
        // 
        this.ucGrid.Current = null;
        this.ucGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ucGrid.Location = new System.Drawing.Point(0, 0);
        this.ucGrid.Margin = new System.Windows.Forms.Padding(5);
        this.ucGrid.Name = "ucGrid";
        this.ucGrid.Size = new System.Drawing.Size(607, 566);
        this.ucGrid.TabIndex = 7;
        this.ucGrid.ucDblClickSelect = false;
        this.ucGrid.ucDockMenu = System.Windows.Forms.DockStyle.Right;
        this.ucGrid.ucViewButton = false;
        this.ucGrid.ucViewHeader = true;
        this.ucGrid.ucViewMenu = true;
        this.ucGrid.SprActionEvent += new xmlControl.gkoSprActionEvent(this.ucGrid_SprActionEvent);
        // 
        // frmListUser
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(607, 566);
        this.Controls.Add(this.ucGrid);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "frmListUser";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Список пользователей";
        this.ResumeLayout(false);

    }

    #endregion

    private alvaVel.ucTextGrid ucGrid;

}
}
