namespace garveRo
{
    public class grLayer { }
    public class MyLabel { }
    public class LayerSetup { }
    public class _formEditLayer { }
    public class _formEditRastr { }
    public class _formSizeDlg { }
    public class _formDivDlg { }
    public class _formLayerOtherDlg { }
    public class clsGeodezy { }
    public class CalcSKP { }
}
