using System;

namespace velriTo
{
    partial class ucMain
    {
        private void InitializeZUDComponents()
        {
            kiCommonType.ALLFileInfoItem.ItemChangedEvent += ZUDFileInfoItem_ItemChangedEvent;
            #region      tpFileReq
            
            tpFileReq = new kiCommonType.ctrlTabPage("  Общие характеристики  ");
            tcFileProp.TabPages.Add(tpFileReq);
            fileReq = new ctrlFileReq();
            tpFileReq.AddZUDControl("Default", fileReq);
            tpFileReq.ChangeZUDControl("Default");
            #endregion
            #region      tpFileDocs
            
            tpFileDocs = new kiCommonType.ctrlTabPage("  Документы  ");
            fd = new ctrlFileDocuments();
            tpFileDocs.AddZUDControl("Default", fd);
            tpFileDocs.ChangeZUDControl("Default");
            #endregion
            #region      tpInfoGZKParcel
            
            tpInfoGZKParcel = new kiCommonType.ctrlTabPage(" Сведения ЕГРН ");
            fo = new ctrlFileParcels();
            tpInfoGZKParcel.AddZUDControl("Default", fo);
            tpInfoGZKParcel.ChangeZUDControl("Default");
            otbGZK = new ctrlParcelTopButtons();
            otbGZK.EnableProjectButton(false);
            tpInfoGZKParcel.AddZUDControl("ObjectTopButtons", otbGZK);
            opbGZK = new _ctrlParcelPartTopButtons();
            tpInfoGZKParcel.AddZUDControl("ObjectPartTopButtons", opbGZK);
            opbGZK.EnableProjectButton(false);
            objectGZK = new ctrlParcel();
            objectGZK.EnableKV(true);
            tpInfoGZKParcel.AddZUDControl("Object", objectGZK);
            objectSegmentsGZK = new _ctrlObjectSegments();
            tpInfoGZKParcel.AddZUDControl("ObjectSegments", objectSegmentsGZK);
            objectPointsGZK = new _ctrlObjectPoints(true);
            tpInfoGZKParcel.AddZUDControl("ObjectPoints", objectPointsGZK);
            objectPartsGZK = new _ctrlParcelParts();
            tpInfoGZKParcel.AddZUDControl("ObjectParts", objectPartsGZK);
            objectEZPGZK = new _ctrlParcelChilds();
            tpInfoGZKParcel.AddZUDControl("ObjectEZP", objectEZPGZK);
            objectSubjectGZK = new _ctrlParcelSubject();
            tpInfoGZKParcel.AddZUDControl("ObjectSubject", objectSubjectGZK);
            #endregion
            #region      tpProjectParcel
            
            tpProjectParcel = new kiCommonType.ctrlTabPage("  Проекты  М");
            _ctrlProjectVariants pv = new _ctrlProjectVariants();
            pv.SetProjectType(kiCommonType.ALLProjectType.uvProjectPNPz);
            tpProjectParcel.AddZUDControl("Default", pv);
            _ctrlProjectObjects po = new _ctrlProjectObjects();
            tpProjectParcel.AddZUDControl("ProjectObjects", po);
            ctrlParcelTopButtons ptb = new ctrlParcelTopButtons();
            tpProjectParcel.AddZUDControl("ObjectTopButtons", ptb);
            _ctrlParcelPartTopButtons ppb = new _ctrlParcelPartTopButtons();
            tpProjectParcel.AddZUDControl("ObjectPartTopButtons", ppb);
            ctrlParcel pp = new ctrlParcel();
            pp.EnableKV(false);
            tpProjectParcel.AddZUDControl("Object", pp);
            _ctrlObjectSegments ppos = new _ctrlObjectSegments();
            ppos.IsDelEnabled  = false;
            ppos.IsExistEnabled = true;
            tpProjectParcel.AddZUDControl("ObjectSegments", ppos);
            _ctrlObjectPoints ppop = new _ctrlObjectPoints(true);
            ppop.IsDelEnabled = false;
            tpProjectParcel.AddZUDControl("ObjectPoints", ppop);
            _ctrlParcelParts ppc = new _ctrlParcelParts();
            tpProjectParcel.AddZUDControl("ObjectParts", ppc);
            _ctrlParcelChilds ppe = new _ctrlParcelChilds();
            tpProjectParcel.AddZUDControl("ObjectEZP", ppe);
            _ctrlObjectMeasures ppm = new _ctrlObjectMeasures();
            tpProjectParcel.AddZUDControl("ObjectMeazure", ppm);
            _ctrlParcelSubject priz = new _ctrlParcelSubject();
            tpProjectParcel.AddZUDControl("ObjectSubject", priz);
            #endregion
            #region      tpInfoGZKBuild
            
            tpInfoGZKBuild = new kiCommonType.ctrlTabPage(" Сведения ЕГРН ");
            ctrlFileBuildings OI = new ctrlFileBuildings();
            tpInfoGZKBuild.AddZUDControl("Default", OI);
            tpInfoGZKBuild.ChangeZUDControl("Default");
            ctrlBuildingTopButtons obz = new ctrlBuildingTopButtons();
            obz.EnableProjectButton(false);
            tpInfoGZKBuild.AddZUDControl("ObjectTopButtons", obz);
            _ctrlBuildingPartTopButtons obp = new _ctrlBuildingPartTopButtons();
            tpInfoGZKBuild.AddZUDControl("ObjectPartTopButtons", obp);
            ctrlBuilding objectOI = new ctrlBuilding();
            objectOI.EnableKV(true);
            tpInfoGZKBuild.AddZUDControl("Object", objectOI);

            _ctrlObjectPoints objectOPOI = new _ctrlObjectPoints(false);
            tpInfoGZKBuild.AddZUDControl("ObjectPoints", objectOPOI);
            _ctrlBuildingParcelPoints objectROI = new _ctrlBuildingParcelPoints(false);
            tpInfoGZKBuild.AddZUDControl("BuildingParcelPoints", objectROI);
            _ctrlBuildingProjectionPoints objectPROI = new _ctrlBuildingProjectionPoints(false);
            tpInfoGZKBuild.AddZUDControl("BuildingProjectionPoints", objectPROI);
            _ctrlBuildingParts objectPIOI = new _ctrlBuildingParts();
            tpInfoGZKBuild.AddZUDControl("ObjectParts", objectPIOI);
            _ctrlBuildingFlats objectEOI = new _ctrlBuildingFlats();
            tpInfoGZKBuild.AddZUDControl("ObjectEZP", objectEOI);
            _ctrlBuildingSubject objectTOI = new _ctrlBuildingSubject();
            tpInfoGZKBuild.AddZUDControl("BuildingSubject", objectTOI);
            #endregion
            #region      tpProjectBuild
            
            tpProjectBuild = new kiCommonType.ctrlTabPage("  Проекты  Т");
            _ctrlProjectVariants vpro = new _ctrlProjectVariants();
            vpro.SetProjectType(kiCommonType.ALLProjectType.uvProjectPNPz);
            tpProjectBuild.AddZUDControl("Default", vpro);
            _ctrlProjectBuildings pro = new _ctrlProjectBuildings();
            tpProjectBuild.AddZUDControl("ProjectObjects", pro);
            ctrlBuildingTopButtons boz = new ctrlBuildingTopButtons();
            tpProjectBuild.AddZUDControl("ObjectTopButtons", boz);
            _ctrlBuildingPartTopButtons bop = new _ctrlBuildingPartTopButtons();
            tpProjectBuild.AddZUDControl("ObjectPartTopButtons", bop);
            ctrlBuilding cpbOI = new ctrlBuilding();
            cpbOI.EnableKV(false);
            tpProjectBuild.AddZUDControl("Object", cpbOI);
            _ctrlBuildingSegments cpbOIS = new _ctrlBuildingSegments();
            cpbOIS.IsDelEnabled = false;
            cpbOIS.IsExistEnabled = false;
            tpProjectBuild.AddZUDControl("ObjectSegments", cpbOIS);
            _ctrlObjectPoints cpbOIP = new _ctrlObjectPoints(false);
            cpbOIP.IsDelEnabled = false;
            tpProjectBuild.AddZUDControl("ObjectPoints", cpbOIP);
            _ctrlBuildingParcelPoints cpbOIR = new _ctrlBuildingParcelPoints(false);
            tpProjectBuild.AddZUDControl("BuildingParcelPoints", cpbOIR);
            _ctrlBuildingProjectionPoints cpbOIT = new _ctrlBuildingProjectionPoints(false);
            tpProjectBuild.AddZUDControl("BuildingProjectionPoints", cpbOIT);
            _ctrlBuildingSubject probt = new _ctrlBuildingSubject();
            tpProjectBuild.AddZUDControl("BuildingSubject", probt);
            _ctrlBuildingParts cpbOIC = new _ctrlBuildingParts();
            tpProjectBuild.AddZUDControl("ObjectParts", cpbOIC);
            _ctrlObjectMeasures cpbOIM = new _ctrlObjectMeasures();
            tpProjectBuild.AddZUDControl("ObjectMeazure", cpbOIM);
            _ctrlBuildingFlats cpbOIE = new _ctrlBuildingFlats();
            tpProjectBuild.AddZUDControl("ObjectEZP", cpbOIE);
            #endregion
            #region      tpInfoGZKKartaPlan
            
            tpInfoGZKKartaPlan = new kiCommonType.ctrlTabPage(" Сведения ЕГРН ");
            ctrlFilePlans C4 = new ctrlFilePlans();
            tpInfoGZKKartaPlan.AddZUDControl("Default", C4);
            tpInfoGZKKartaPlan.ChangeZUDControl("Default");
            ctrlPlanTopButtons J4 = new ctrlPlanTopButtons();
            J4.EnableProjectButton(false);
            tpInfoGZKKartaPlan.AddZUDControl("ObjectTopButtons", J4);
            ctrlPlan objectP = new ctrlPlan();
            tpInfoGZKKartaPlan.AddZUDControl("Object", objectP);
            _ctrlObjectPoints objectPP = new _ctrlObjectPoints(false);
            tpInfoGZKKartaPlan.AddZUDControl("ObjectPoints", objectPP);
            _ctrlPlanSegments objectPOP = new _ctrlPlanSegments();
            tpInfoGZKKartaPlan.AddZUDControl("ObjectSegments", objectPOP);
            #endregion
            #region      tpProjectKartaPlan
            
            tpProjectKartaPlan = new kiCommonType.ctrlTabPage("  Проекты  К");
            _ctrlProjectVariants ypp = new _ctrlProjectVariants();
            ypp.SetProjectType(kiCommonType.ALLProjectType.uvProjectPNPz);
            tpProjectKartaPlan.AddZUDControl("Default", ypp);
            _ctrlProjectPlans pp1 = new _ctrlProjectPlans();
            tpProjectKartaPlan.AddZUDControl("ProjectObjects", pp1);
            ctrlPlanTopButtons p1b = new ctrlPlanTopButtons();
            tpProjectKartaPlan.AddZUDControl("ObjectTopButtons", p1b);
            ctrlPlan cpoop = new ctrlPlan();
            tpProjectKartaPlan.AddZUDControl("Object", cpoop);
            _ctrlObjectPoints cpopop = new _ctrlObjectPoints(false);
            cpopop.IsDelEnabled = false;
            tpProjectKartaPlan.AddZUDControl("ObjectPoints", cpopop);
            _ctrlPlanSegments cpppop = new _ctrlPlanSegments();
            cpppop.IsDelEnabled = false;
            cpppop.IsExistEnabled = true;
            tpProjectKartaPlan.AddZUDControl("ObjectSegments", cpppop);
            #endregion
            #region      tpInfoGZKKPT
            
            tpInfoGZKKPT = new kiCommonType.ctrlTabPage(" Сведения ЕГРН ");
            ctrlFileKPT NM = new ctrlFileKPT();
            tpInfoGZKKPT.AddZUDControl("Default", NM);
            tpInfoGZKKPT.ChangeZUDControl("Default");
            ctrlParcelTopButtons ptbNM = new ctrlParcelTopButtons();
            ptbNM.EnableProjectButton(false);
            tpInfoGZKKPT.AddZUDControl("ObjectTopButtons", ptbNM);
            _ctrlParcelPartTopButtons ppbNM = new _ctrlParcelPartTopButtons();
            tpInfoGZKKPT.AddZUDControl("ObjectPartTopButtons", ppbNM);
            ctrlParcel poNM = new ctrlParcel();
            poNM.EnableKV(true);
            tpInfoGZKKPT.AddZUDControl("Object", poNM);
            _ctrlObjectPoints ppopNM = new _ctrlObjectPoints(false);
            tpInfoGZKKPT.AddZUDControl("ObjectPoints", ppopNM);
            _ctrlParcelParts ppcNM = new _ctrlParcelParts();
            tpInfoGZKKPT.AddZUDControl("ObjectParts", ppcNM);
            _ctrlParcelChilds ppeNM = new _ctrlParcelChilds();
            tpInfoGZKKPT.AddZUDControl("ObjectEZP", ppeNM);
            ctrlBuildingBTopButtons obzNM = new ctrlBuildingBTopButtons();
            obzNM.EnableProjectButton(false);
            tpInfoGZKKPT.AddZUDControl("ObjectBTopButtons", obzNM);
            _ctrlBuildingBPartTopButtons obpNM = new _ctrlBuildingBPartTopButtons();
            tpInfoGZKKPT.AddZUDControl("ObjectBPartTopButtons", obpNM);
            ctrlBuildingB poivNM = new ctrlBuildingB();
            poivNM.EnableKV(true);
            tpInfoGZKKPT.AddZUDControl("ObjectB", poivNM);
            _ctrlBuildingBParts ppivrNM = new _ctrlBuildingBParts();
            tpInfoGZKKPT.AddZUDControl("ObjectBParts", ppivrNM);
            _ctrlBuildingBFlats ppzeNM = new _ctrlBuildingBFlats();
            tpInfoGZKKPT.AddZUDControl("ObjectBEZP", ppzeNM);
            #endregion
            #region      tpProjectKPT
            
            tpProjectKPT = new kiCommonType.ctrlTabPage("  Проекты  П");
            _ctrlProjectVariants ivsv = new _ctrlProjectVariants();
            ivsv.SetProjectType(kiCommonType.ALLProjectType.uvProjectPNPz);
            tpProjectKPT.AddZUDControl("Default", ivsv);
            _ctrlProjectKPT pPPPNM = new _ctrlProjectKPT();
            tpProjectKPT.AddZUDControl("ProjectObjects", pPPPNM);
            ctrlParcelTopButtons ptbPZNM = new ctrlParcelTopButtons();
            tpProjectKPT.AddZUDControl("ObjectTopButtons", ptbPZNM);
            _ctrlParcelPartTopButtons ppbPZNM = new _ctrlParcelPartTopButtons();
            tpProjectKPT.AddZUDControl("ObjectPartTopButtons", ppbPZNM);
            ctrlParcel poPZNM = new ctrlParcel();
            poPZNM.EnableKV(false);
            tpProjectKPT.AddZUDControl("Object", poPZNM);
            _ctrlObjectSegments ppvdosp = new _ctrlObjectSegments();
            ppvdosp.IsDelEnabled = false;
            ppvdosp.IsExistEnabled = true;
            tpProjectKPT.AddZUDControl("ObjectSegments", ppvdosp);
            _ctrlParcelParts ppcPZNM = new _ctrlParcelParts();
            tpProjectKPT.AddZUDControl("ObjectParts", ppcPZNM);
            _ctrlParcelChilds ppePZNM = new _ctrlParcelChilds();
            tpProjectKPT.AddZUDControl("ObjectEZP", ppePZNM);
            _ctrlParcelSubject ppPZNM = new _ctrlParcelSubject();
            tpProjectKPT.AddZUDControl("ObjectSubject", ppPZNM);
            _ctrlExplanation ppsivdosp = new _ctrlExplanation();
            tpProjectKPT.AddZUDControl("ObjectExplanation", ppsivdosp);
            ctrlBuildingBTopButtons obzPZNM = new ctrlBuildingBTopButtons();
            tpProjectKPT.AddZUDControl("ObjectBTopButtons", obzPZNM);
            _ctrlBuildingBPartTopButtons obpPZNM = new _ctrlBuildingBPartTopButtons();
            tpProjectKPT.AddZUDControl("ObjectBPartTopButtons", obpPZNM);
            ctrlBuildingB poivNMPZNM = new ctrlBuildingB();
            poivNMPZNM.EnableKV(false);
            tpProjectKPT.AddZUDControl("ObjectB", poivNMPZNM);
            _ctrlBuildingBParts ppivrNMPZNM = new _ctrlBuildingBParts();
            tpProjectKPT.AddZUDControl("ObjectBParts", ppivrNMPZNM);
            _ctrlBuildingBFlats ppzeNMPZNM = new _ctrlBuildingBFlats();
            tpProjectKPT.AddZUDControl("ObjectBEZP", ppzeNMPZNM);
            _ctrlObjectPoints ppopPZNM = new _ctrlObjectPoints(false);
            ppopPZNM.IsDelEnabled = false;
            tpProjectKPT.AddZUDControl("ObjectPoints", ppopPZNM);
            _ctrlBuildingParcelPoints ppopPZNM1 = new _ctrlBuildingParcelPoints(false);
            tpProjectKPT.AddZUDControl("BuildingParcelPoints", ppopPZNM1);
            _ctrlBuildingProjectionPoints ppopPZNM2 = new _ctrlBuildingProjectionPoints(false);
            tpProjectKPT.AddZUDControl("BuildingProjectionPoints", ppopPZNM2);
            _ctrlObjectMeasures ppmPZNM = new _ctrlObjectMeasures();
            tpProjectKPT.AddZUDControl("ObjectMeazure", ppmPZNM);
            #endregion
            #region External associations
            _ctrlObjectPoints.lmMPPoint = 4;
            _ctrlObjectPoints.lmTPPoint = 4;
            _ctrlObjectPoints.lmKPPoint = 4;
            #endregion

        }
        public void DeInitializeZUDComponents()
        {
            kiCommonType.ALLFileInfoItem.ItemChangedEvent -= ZUDFileInfoItem_ItemChangedEvent;
            tpFileReq.DeleteAll();
            tpFileDocs.DeleteAll();
            tpInfoGZKParcel.DeleteAll();
            tpProjectParcel.DeleteAll();
            tpInfoGZKBuild.DeleteAll();
            tpProjectBuild.DeleteAll();
            tpInfoGZKKartaPlan.DeleteAll();
            tpProjectKartaPlan.DeleteAll();
            tpInfoGZKKPT.DeleteAll();
            tpProjectKPT.DeleteAll();
        }
        public void DisposeChild(System.Windows.Forms.Control cont)
        {
            foreach (System.Windows.Forms.Control c in cont.Controls)
            {
                DisposeChild(c);
                c.Dispose();
            }
        }
        public void DisposeControl(System.Windows.Forms.Control.ControlCollection collection)
        {
            foreach (System.Windows.Forms.Control c in collection)
            {
                DisposeControl(c.Controls);
                c.Dispose();
            }
        }
        public void UnInitializeZUDComponents()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.SuppressFinalize(this);
            GC.Collect();
        }
    }
}
