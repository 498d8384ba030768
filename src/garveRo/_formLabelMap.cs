/*
 * A dialog that lets the user choose label text, one of four frame/underline styles and up to five
 * leader lines, and shows a live preview in an embedded map panel. The form's Load handler creates
 * the KDMapInfoClass map inside PanelMap, and any change to the text, style or leader count calls
 * CreateMap. CreateMap clears objMapLabel, lets SetLabelMap fill it with geometry placed at the
 * origin, and then DrawObjecttoLayer turns that geometry into map command strings that write
 * objects into the exLabelDocMap layer. The chosen text and the style flags stay in public fields
 * after OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace garveRo
{
	/// <summary>
	/// WinForms dialog; KDMapInfo is created in the Load handler, so every method that uses it
	/// works only after the form has loaded.
	/// </summary>
	public class _formLabelMap : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number of leader lines, read from vlCount (0 to 5) on each CreateMap call.
		/// </summary>
		public int CountVector;
        private System.Windows.Forms.NumericUpDown vlCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox txtLabel;
		public int SizeWidth = 1;
		public int SizeHeight = 1;
		public bool prPoint = false;
		public bool prContur = false;
		/// <summary>
		/// Set from txtLabel only when OK is clicked; the preview reads txtLabel directly.
		/// </summary>
		public string TextLabel="";
		/// <summary>
		/// Passed to the KDMapInfoClass constructor in the Load handler, so it must be assigned
		/// before the form is shown.
		/// </summary>
		public string _server = string.Empty;
		/// <summary>
		/// Geometry buffer shared by CreateMap, SetLabelMap and DrawObjecttoLayer; CreateMap clears
		/// it before each rebuild, so only the current preview stays in it.
		/// </summary>
		public DocMapRegion objMapLabel = new DocMapRegion();
		/// <summary>
		/// Map wrapper bound to PanelMap; it stays null until FormLabelMap_Load runs.
		/// </summary>
		private KDMapInfoClass KDMapInfo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbEasy;
		private System.Windows.Forms.RadioButton rbSub;
		private System.Windows.Forms.RadioButton rbContur;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel PanelMap;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.RadioButton rbSubContur;

		
		public _formLabelMap()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the whole preview: it reads the style and count controls, recreates the
		/// exLabelDocMap table empty, builds new geometry and draws it, then zooms the map to it.
		/// </summary>
		public void CreateMap()
		{
			// Radio buttons map to the flags as: frame gives prContur only, underline gives
			// neither, plain gives prPoint only, and frame with underline gives both; exactly one
			// button is checked at a time, so one of these lines wins.
			if(rbContur.Checked) {prPoint=false;prContur=true;}
			if(rbSub.Checked) {prPoint=false;prContur=false;}
			if(rbEasy.Checked) {prPoint=true;prContur=false;}
			if(rbSubContur.Checked) {prPoint=true;prContur=true;}
			// NumericUpDown.Value is a decimal; a whole value such as 3m becomes 3.
			CountVector=Convert.ToInt32(vlCount.Value);
			// The panel stays hidden, and map redraw stays off, until the new objects are in place
			// and zoomed.
			PanelMap.Visible=false;
			KDMapInfo.SetRedrawOff();
			// Dropping and recreating the table removes the objects of the previous preview, so
			// they don't pile up.
			KDMapInfo.DoMapInfoCommand("Drop Table exLabelDocMap");
			KDMapInfo.CreateMapSecond("exLabelDocMap",false);
			// Without this clear, SetLabelMap would append to the regions of the previous call.
			objMapLabel.objRegion.Clear();
			// The label is always built at (0,0); ZoomLayerName then fits the view to it, so
			// absolute coordinates don't matter.
			SetLabelMap(txtLabel.Text,0.0,0.0,prPoint,prContur,CountVector);
			DrawObjecttoLayer(objMapLabel,"exLabelDocMap","Center");
			KDMapInfo.ZoomLayerName("exLabelDocMap");
			KDMapInfo.SetRedrawOn();
			PanelMap.Visible=true;
               
		}
		
		/// <summary>
		/// For each region of ObmenRegionObject with contours, it builds the geometry in a scratch
		/// table myTempCreateObject, merges its rows into one object tagged with the region's name
		/// and ID, and copies that into aLayer. It also collects a per-object font clause for the
		/// layer's label settings. The region's TypeObject picks how its points are drawn: 0 as a
		/// closed region, 1 as a polyline, and 2 to 5 as point symbols.
		/// </summary>
		private void DrawObjecttoLayer(DocMapRegion ObmenRegionObject,string aLayer,string CenterLabel)
		{
			string ContObj="";
			if(ObmenRegionObject!=null)
			{
				KDMapInfo.DoMapInfoCommand("Set Map Redraw Off");
                // Scratch table, dropped again at the end of the method.
                KDMapInfo.CreateMapSecond("myTempCreateObject", false);
				int CountContur0=ObmenRegionObject.CountRegion;
				if(CountContur0>0)
				{
					// k is 1-based; objRegion and objContur are indexed with k-1 and kk-1.
					for(int k=1;k<=CountContur0;k++)
					{
						string s="";
						int CountContur=ObmenRegionObject.objRegion[k-1].CountContur;
						if(CountContur>0)
						{
							// For region objects, s collects MapBasic Create Region syntax: the
							// polygon count, then each polygon's point count and its points, e.g.
							// "1 4 (0,0) (126,0) (126,32) (0,32) ".
							s = s + System.Convert.ToString(CountContur) + " ";
							// Each region starts from an empty scratch table, so the merge below
							// only joins this region's pieces.
							KDMapInfo.DoMapInfoCommand("Delete from myTempCreateObject");
							KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
							long LabelColor=0;
							long ObjColor=0;
							for(int kk=1;kk<=CountContur;kk++)
							{
								int vRed=ObmenRegionObject.objRegion[k-1].objContur[kk-1].Color.R;
								int vGreen=ObmenRegionObject.objRegion[k-1].objContur[kk-1].Color.G;
								int vBlue=ObmenRegionObject.objRegion[k-1].objContur[kk-1].Color.B;
								// Packs the colour as R*65536+G*256+B, the number MapBasic RGB()
								// gives; black is 0 and white (255,255,255) is 16777215.
								ObjColor=vRed*256*256+vGreen*256+vBlue;
								int LR=ObmenRegionObject.objRegion[k-1].objContur[kk-1].ColorLabel.R;
								int LG=ObmenRegionObject.objRegion[k-1].objContur[kk-1].ColorLabel.G;
								int LB=ObmenRegionObject.objRegion[k-1].objContur[kk-1].ColorLabel.B;
								LabelColor=LR*256*256+LG*256+LB;
								int width;
								// Solid codes 3, 2 and 4 pick pen widths 78, 12 and 64; any other
								// value gives width 2.
								if(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Solid==3) {width=78;} else
								if(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Solid==2) {width=12;} else
								if(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Solid==4) {width=64;} else
								{width=2;}
								KDMapInfo.DoMapInfoCommand("Set Style Pen MakePen(1,"+width.ToString()+",RGB("+vRed.ToString()+","+vGreen.ToString()+","+vBlue.ToString()+"))");
								int CountPoint=ObmenRegionObject.objRegion[k-1].objContur[kk-1].CountPoint;
								if(CountPoint>0)
								{
									// A new polyline is started for each contour, and the loop
									// below adds its nodes.
									if(ObmenRegionObject.objRegion[k-1].TypeObject==1) {KDMapInfo.CreateEmptyPLine();}
									s = s + System.Convert.ToString(CountPoint) + " ";
									for(int i=1;i<=CountPoint;i++)
									{
										if(ObmenRegionObject.objRegion[k-1].TypeObject==1)
										{
											KDMapInfo.AddNodeEmptyRegion(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1],ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1]);
										}
										else if(ObmenRegionObject.objRegion[k-1].TypeObject==0)
										{
											// InvariantCulture keeps a point as the decimal
											// separator in the command text, whatever the current
											// UI culture.
											s = s + "(" + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1], CultureInfo.InvariantCulture) + "," + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1], CultureInfo.InvariantCulture) + ") ";
										}
										else if(ObmenRegionObject.objRegion[k-1].TypeObject==2)
										{
											// Point types 2 to 5 differ only in the symbol code,
											// colour and size given to Symbol(); type 4 also names
											// a symbol font.
											KDMapInfo.DoMapInfoCommand("Create Point Into Variable tempObject ("+System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1], CultureInfo.InvariantCulture)+ ", " + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1], CultureInfo.InvariantCulture)+") Symbol(31,"+ObjColor.ToString()+",1)");
										}
										else if(ObmenRegionObject.objRegion[k-1].TypeObject==3)
										{
											KDMapInfo.DoMapInfoCommand("Create Point Into Variable tempObject ("+System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1], CultureInfo.InvariantCulture)+ ", " + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1], CultureInfo.InvariantCulture)+") Symbol(34,"+ObjColor.ToString()+",6)");
										}
										else if(ObmenRegionObject.objRegion[k-1].TypeObject==4)
										{
											KDMapInfo.DoMapInfoCommand("Create Point Into Variable tempObject (" + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1], CultureInfo.InvariantCulture)
												+ ", " + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1], CultureInfo.InvariantCulture) + ") Symbol(38, " + ObjColor.ToString() 
												+ ", 10, \"MapInfo Oil&Gas\", 0, 0 )");
										}
										else if(ObmenRegionObject.objRegion[k-1].TypeObject==5)
										{
											KDMapInfo.DoMapInfoCommand("Create Point Into Variable tempObject ("+System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].X[i-1], CultureInfo.InvariantCulture)
												+ ", " + System.Convert.ToString(ObmenRegionObject.objRegion[k-1].objContur[kk-1].Y[i-1], CultureInfo.InvariantCulture) + ") Symbol(32,"+ObjColor.ToString()+",14)");
										}
									}
									// Polylines and points are inserted into the scratch table
									// once per contour, after all of that contour's points.
									if(ObmenRegionObject.objRegion[k-1].TypeObject!=0)
									{
										KDMapInfo.InsertEmptyRegiontoLayer("myTempCreateObject");
									}
								}
							}
							// Region objects are created once per region, after every contour has
							// added its part to s.
							if(ObmenRegionObject.objRegion[k-1].TypeObject==0)
							{
								// The coordinate system is set to the map's current bounds before
								// the region is created, so the parsed coordinates use the same
								// units as the layer.
								KDMapInfo.DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(KDMapInfo.LeftX, CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(KDMapInfo.LeftY, CultureInfo.InvariantCulture) + ") (" + System.Convert.ToString(KDMapInfo.RightX, CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(KDMapInfo.RightY, CultureInfo.InvariantCulture) + ")");
								KDMapInfo.DoMapInfoCommand("Create Region Into Variable tempObject "+s);
								KDMapInfo.InsertEmptyRegiontoLayer("myTempCreateObject");
							}
							KDMapInfo.DoMapInfoCommand("Select * from myTempCreateObject");
							// Merging leaves a single row per region in the scratch table, which
							// then gets the region's name in KN and its ID.
							if(KDMapInfo.GetCountSelection()>0)
							{
								KDMapInfo.DoMapInfoCommand("Create Object as Merge From myTempCreateObject Into Variable NewObject");
								KDMapInfo.DoMapInfoCommand("Delete From myTempCreateObject");
								// Double quotes in the name are doubled so the MapBasic string
								// literal stays intact; a null name becomes an empty string.
								KDMapInfo.DoMapInfoCommand("Insert Into myTempCreateObject (Obj,KN,ID) " 
									+ "Values (NewObject,\"" + (ObmenRegionObject.objRegion[k-1].Name ?? "").Replace("\"", "\"\"") + "\"," + ObmenRegionObject.objRegion[k-1].ID.ToString() + ")");
							}	
							KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
							// The merged object is copied into the target layer, and the scratch
							// table is reused for the next region.
							KDMapInfo.CopyObjectToLayerFromLayer("myTempCreateObject",aLayer,true);
							// The object number in this clause is the region's 1-based position k,
							// and its colour is LabelColor of the region's last contour.
							ContObj=ContObj+" Object "+System.Convert.ToString(k)+" Font (\"Arial Cyr\",0,9,"+LabelColor.ToString()+")";
						}
					}
				}
				// Dropped only when a region object was supplied, because only then was the
				// scratch table created.
				KDMapInfo.DoMapInfoCommand("Drop Table myTempCreateObject");
			}
			// The layer is hidden first and shown again only if the region set is marked Visible;
			// with a null argument it stays hidden.
			KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName(aLayer).ToString() + " Display Off");
			if(ObmenRegionObject!=null)
			{
				if(ObmenRegionObject.Visible)
				{
					KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName(aLayer).ToString() + " Display Graphic");
				}
			}
			// Turns on automatic labels at the given position with no leader line, applying the
			// per-object font clauses collected above.
			KDMapInfo.DoMapInfoCommand("Set Map Layer "+ KDMapInfo.GetIdLayerFromName(aLayer).ToString()+"  Label Line None Position "+CenterLabel+" Auto On "+ContObj+"");
			KDMapInfo.DoMapInfoCommand("Set Map Redraw on");

		}

		/// <summary>
		/// Appends the label's geometry to objMapLabel: a box sized from the text length, an
		/// optional underline, and CountV leader lines. point and contur come from the style flags;
		/// px and py are the box's lower-left corner.
		/// </summary>
		public void SetLabelMap(string aLabel, double px, double py,bool point,bool contur, int CountV)
		{
			double Size;
			double Height;
			double tHeight=32;
			if(point){tHeight=24;}
			Height=tHeight;
			// Height equals tHeight, so Size reduces to 18*len*(0.9-0.02*len); for 10 characters
			// that is 18*10*0.7 = 126, for the default 13-character text 149.76. Text of 45
			// characters gives 0, and longer text a negative width.
			Size=Height*(0.9-(aLabel.Length*0.02))*aLabel.Length*72.0/4.0/tHeight;
			// Frame styles: a black rectangle (px,py)-(px+Size,py+Height) drawn from a single
			// contour.
			if(contur)
			{
				objMapLabel.objRegion.Add(new DocMapObject(aLabel, -1,0));
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(Color.Black, 1));
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px+Size);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px+Size);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py+Height);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py+Height);

				if(point)
				{
					objMapLabel.objRegion.Add(new DocMapObject("", -1,1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(Color.Black, 1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py-Height/4.0);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px + Size);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py - Height/4.0);
					// Zeroing Size makes the leaders below start at px instead of the box's
					// middle.
					Size=0;
				}
			}
			else
			{

				// Non-frame styles build the same rectangle, but its contour is created with white
				// as the first colour, the one the drawer uses for the pen.
				objMapLabel.objRegion.Add(new DocMapObject(aLabel, -1, 0));
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(Color.White, 1, Color.Black));
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px + Size);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px + Size);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py + Height);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
				objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py + Height);
				
				// Underline style (neither flag set) adds a black line along the bottom edge from
				// (px,py) to (px+Size,py).
				if(!point)
				{
					objMapLabel.objRegion.Add(new DocMapObject("", -1, 1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(Color.Black, 1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px + Size);
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);

				}
				// In this branch the leaders always start at px.
				Size=0;
			}
            
			// Each leader runs from (px+Size/2, start y) to (px+Height*(i-1), py-Height*5). With
			// the frame style, 10 characters and two leaders: Height 32 and Size 126, so both
			// start at (63,0) and end at (0,-160) and (32,-160).
			if(CountV>0)
			{
				for(int i=1;i<=CountV;i++)
				{
					objMapLabel.objRegion.Add(new DocMapObject("", -1, 1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(Color.Black, 3));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px + (Size/2.0));

					// With frame and underline, leaders start on the underline at py-Height/4 (-6
					// for Height 24); in every other style they start at py.
					if(point&(contur))
					{
						objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py-(Height/4.0));
					}
					else
					{
						objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
					}
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px+Height*(i-1));
					objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].objContur[objMapLabel.objRegion[objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py-Height*5);

				}
			}
		}


		/// <summary>
		/// Stores the chosen style flags and text in the public fields; btnOk's DialogResult is OK,
		/// so the click also closes a modal dialog.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(rbContur.Checked) {prPoint=false;prContur=true;}
			if(rbSub.Checked) {prPoint=false;prContur=false;}
			if(rbEasy.Checked) {prPoint=true;prContur=false;}
			if(rbSubContur.Checked) {prPoint=true;prContur=true;}
			TextLabel = txtLabel.Text;
		}

		/// <summary>
		/// Order matters: the map must exist in PanelMap, with default pen and brush and both
		/// layers, before CreateMap draws into it.
		/// </summary>
		private void FormLabelMap_Load(object sender, System.EventArgs e)
		{
			KDMapInfo = new KDMapInfoClass(_server);
			// The map window is hosted in PanelMap's native handle.
			KDMapInfo.CreateMapInfo(PanelMap.Handle,this,null);
            KDMapInfo.DoMapInfoCommand("Set Style Pen MakePen(1,2,RGB(0,0,0))");
			KDMapInfo.DoMapInfoCommand("Set Style Brush MakeBrush(1,RGB(255,255,255),0)");
			KDMapInfo.CreateMapFirst("exLabel",false);
			KDMapInfo.CreateMapSecond("exLabelDocMap",false);
			// The first preview is built before OpenMap(true) is called.
			CreateMap();
			KDMapInfo.OpenMap(true);
		}

		/// <summary>
		/// Also wired to vlCount and all four radio buttons, so every input change rebuilds the
		/// preview. Switching radio buttons fires CheckedChanged on both the old and new button, so
		/// the preview is rebuilt twice.
		/// </summary>
		private void txtLabel_TextChanged(object sender, System.EventArgs e)
		{
			CreateMap();
		}

		/// <summary>
		/// Only the designer's component container is disposed here; KDMapInfo is not released by
		/// this method.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout; each change handler is attached after its control's starting value is
		/// set, so none fire before Load has created KDMapInfo.
		/// </summary>
		private void InitializeComponent ()
		{
            this.vlCount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbEasy = new System.Windows.Forms.RadioButton();
            this.rbSub = new System.Windows.Forms.RadioButton();
            this.rbContur = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PanelMap = new System.Windows.Forms.Panel();
            this.rbSubContur = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.vlCount)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vlCount
            // 
            this.vlCount.Location = new System.Drawing.Point(103, 138);
            // Leader lines are limited to 0 to 5 (NumericUpDown's default minimum is 0).
            this.vlCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.vlCount.Name = "vlCount";
            this.vlCount.Size = new System.Drawing.Size(64, 20);
            this.vlCount.TabIndex = 0;
            this.vlCount.ValueChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Кол-во выносок";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(279, 138);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(54, 6);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(113, 20);
            this.txtLabel.TabIndex = 5;
            this.txtLabel.Text = "Текст надписи";
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Текст";
            // 
            // rbEasy
            // 
            this.rbEasy.AutoSize = true;
            // The plain style is checked at start, so the first preview uses prPoint=true and
            // prContur=false.
            this.rbEasy.Checked = true;
            this.rbEasy.Location = new System.Drawing.Point(12, 32);
            this.rbEasy.Name = "rbEasy";
            this.rbEasy.Size = new System.Drawing.Size(113, 17);
            this.rbEasy.TabIndex = 7;
            this.rbEasy.TabStop = true;
            this.rbEasy.Text = "Простая подпись";
            this.rbEasy.UseVisualStyleBackColor = true;
            this.rbEasy.CheckedChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // rbSub
            // 
            this.rbSub.AutoSize = true;
            this.rbSub.Location = new System.Drawing.Point(12, 55);
            this.rbSub.Name = "rbSub";
            this.rbSub.Size = new System.Drawing.Size(104, 17);
            this.rbSub.TabIndex = 8;
            this.rbSub.Text = "Подчеркивание";
            this.rbSub.UseVisualStyleBackColor = true;
            this.rbSub.CheckedChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // rbContur
            // 
            this.rbContur.AutoSize = true;
            this.rbContur.Location = new System.Drawing.Point(12, 78);
            this.rbContur.Name = "rbContur";
            this.rbContur.Size = new System.Drawing.Size(58, 17);
            this.rbContur.TabIndex = 9;
            this.rbContur.Text = "Рамка";
            this.rbContur.UseVisualStyleBackColor = true;
            this.rbContur.CheckedChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PanelMap);
            this.panel1.Location = new System.Drawing.Point(173, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(181, 126);
            this.panel1.TabIndex = 12;
            // 
            // PanelMap
            // 
            this.PanelMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMap.Location = new System.Drawing.Point(0, 0);
            this.PanelMap.Name = "PanelMap";
            this.PanelMap.Size = new System.Drawing.Size(179, 124);
            this.PanelMap.TabIndex = 11;
            // 
            // rbSubContur
            // 
            this.rbSubContur.AutoSize = true;
            this.rbSubContur.Location = new System.Drawing.Point(12, 101);
            this.rbSubContur.Name = "rbSubContur";
            this.rbSubContur.Size = new System.Drawing.Size(155, 17);
            this.rbSubContur.TabIndex = 13;
            this.rbSubContur.Text = "Рамка с подчеркиванием";
            this.rbSubContur.UseVisualStyleBackColor = true;
            this.rbSubContur.CheckedChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // _formLabelMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 170);
            this.Controls.Add(this.rbSubContur);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbContur);
            this.Controls.Add(this.rbSub);
            this.Controls.Add(this.rbEasy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLabel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vlCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FormLabelMap";
            this.Text = "Добавление подписей";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormLabelMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vlCount)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Rebuilds the preview, the same as any input change.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			CreateMap();
		}
	}
}
