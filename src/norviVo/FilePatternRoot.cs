/*
 * Answers text labels for print templates about a project and its documents. LMProject reads the
 * project's own fields from its data row and hands every other label to the LMFile built from the
 * file id, so templates can reach file data through the project. Vector prefixes append one row
 * per item to the caller's VarVectorResult: included documents with running page numbers, objects,
 * object parts, agreements, and reference points built from the project's measures. LMDocument
 * formats document fields from its own row and gives the page count and inclusion flag that the
 * project's contents and page totals rely on. The approver subject and the reference points are
 * built on first read and kept.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace norviVo
{
	public class LMProject : LMBaseInt
	{
		private LMFile _file;

		private DataRow _req;

		private LMProjectAgree[] _agrees;

		private LMSubject _subjapprove;

		private LMDocument[] _docs;

		private LMObject[] _objects;

		private LMOMSSimple[] _omssimple;

		/// <summary>
		/// Req must hold a row before any project field is read, because every project label
		/// indexes it directly.
		/// </summary>
		public LMProject(long idfile, long idprj, DataRow req = null)
			: base(idprj)
		{
			_file = new LMFile(idfile);
			_req = req;
			_agrees = null;
			_subjapprove = null;
			_docs = null;
			_objects = null;
			_omssimple = null;
		}

		// переопределение по умолчанию для меток 1-го уровня
		public override bool FillScalarResult(string prefix, string field, ref string vsr)
		{
			bool res = true;

			

			// Any other prefix goes straight to the file, so the file's labels are reachable
			// through the project.
			if (prefix != "проект")
			{
				res = _file.FillScalarResult(prefix, field, ref vsr);	// если не 'проект' - отдать ForFileLMObj
			}
			else
			{
				// это собственные реквизиты 'проект'
				switch (field)
				{
					case "наименование":
						vsr = Req["cNameProject"].ToString();
						break;
					case "номер варианта":
						vsr = Req["nNumProject"].ToString();
						break;
					case "примечание":
						vsr = Req["cNote"].ToString();
						break;
					case "дата утверждения":
						// A null approval date leaves vsr as the caller passed it and still
						// reports success.
						if (Req["dDateApproved"] != DBNull.Value)
						{
							DateTime date = (DateTime)Req["dDateApproved"];
							vsr = date.ToString("dd.MM.yyyy");
						}
						break;
					case "кто утвердил":
						// есть ИД утвердившего
						if (SubjectApprove != null) vsr = SubjectApprove.Req["cNameNominative"].ToString();
						break;
					// Counts pages of included documents only; see Pages.
					case "листов в проекте":
						vsr = Pages.ToString();
						break;
					default:
						// Unknown project fields fall through to the file, so res tells whether
						// the file knew the field.
						res = _file.FillScalarResult(prefix, field, ref vsr);	// отдать ForFileLMObj 2-го уровня
						break;
				}
			}

			return res;
		}

		// вернуть вектор
		public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr)
		{
			bool res = true;

			// Each helper appends rows to vvr and returns false once a field could not be filled.
			switch (prefix)
			{
				case "огл":		// оглавление - в vsr документы проекта (res.Count - страницы)
					res = FillContents(fields, vvr);
					break;
				case "проектзу":	// данные по территории проектом - участки (отмежевание и может быть другое в будущем)
					res = FillObjects(fields, vvr);
					break;
				case "проектчзу":	// данные по территории проектом - части участков проекта
					res = FillParts(fields, vvr);
					break;
				case "омс":			// данные по опорным межевым знакам
					res = FillOMS(fields, vvr);
					break;
				case "согл":		// согласования к проекту
					res = FillAgrees(fields, vvr);
					break;
				default:
					res = _file.FillVectorResult(prefix, fields, vvr);			// иначе дать ForFileLMObj
					break;
			}

			return res;
		}

		// оглавление проекта - ближайший аналог - перечень вариантов схемы-плана согласования
		private bool FillContents(string[] fields, VarVectorResult vvr)
		{
			// Builds one row per included document: item numbers count only included documents,
			// and each page number is where that document starts. Example: included documents of 3
			// and 2 pages give rows (item 1, page 1) and (item 2, page 4); an excluded document
			// between them takes no number and no pages.
			bool res = true;

			int pageNumber = 1;
			int itemNumber = 1;

			for (int indDoc = 0; indDoc < Docs.Length; indDoc++)
			{
				if (!Docs[indDoc].Include) continue;

				string[] vrr = vvr.AddEmptyRow();

				for (int i = 0, len = fields.Length; i < len; i++)
				{
					switch (fields[i])
					{
						case "номер пункта":
							vrr[i] = itemNumber.ToString();
							break;
						case "номер страницы":
							vrr[i] = pageNumber.ToString();
							break;
						default:
							// Other fields are asked of the document; one unknown field makes res
							// false for the rest of the call.
							res &= Docs[indDoc].FillScalarResult("Док:", fields[i], ref vrr[i]);	// контроль на номер и страницу, дальше - пусть
							break;
					}
				}

				itemNumber++;
				pageNumber += Docs[indDoc].Pages;

				// The row already added stays in vvr when the loop stops; later documents get no
				// rows.
				if (!res) { /* надо выйти - и результат нулевой */ break; }

			}
			return res;
		}

		/// <summary>
		/// One row per object, each cell preset to empty so a field the object does not fill prints
		/// blank; stops after the first row that had an unknown field, keeping that row.
		/// </summary>
		private bool FillObjects(string[] fields, VarVectorResult vvr)			// "проектзу"
		{
			bool res = true;

			for (int i = 0, len = Objects.Length; i < len; i++)
			{
				string[] vrr = vvr.AddEmptyRow();

				for (int j = 0, len2 = fields.Length; j < len2; j++)
				{
					vrr[j] = string.Empty;
					res &= Objects[i].FillScalarResult("зу", fields[j], ref vrr[j]);
				}

				if (!res) break;
			}

			return res;
		}

		private bool FillParts(string[] fields, VarVectorResult vvr)				// "проектчзу"
		{
			bool res = true;

			// Each object appends its own part rows to vvr directly; the loop stops at the first
			// object that reports failure.
			for (int i = 0, len = Objects.Length; i < len; i++)
			{
				res &= Objects[i].FillVectorResult("чзу", fields, vvr);

				if (!res) break;
			}

			return res;
		}

		// согласования проекта
		private bool FillAgrees(string[] fields, VarVectorResult vvr)			// "согл"
		{
			bool res = true;

			// Same row-per-item pattern as FillObjects, passing the same prefix to each agreement.
			for (int i = 0, len = Agrees.Length; i < len; i++)
			{
				string[] vrr = vvr.AddEmptyRow();

				for (int j = 0, len2 = fields.Length; j < len2; j++)
				{
					vrr[j] = string.Empty;
					res &= Agrees[i].FillScalarResult("зу", fields[j], ref vrr[j]);
				}

				if (!res) break;
			}

			return res;
		}

		// ОМС
		private bool FillOMS(string[] fields, VarVectorResult vvr)				// "омс"
		{
			bool res = true;

			// Only the name, x and y fields are known; coordinates print with at most two
			// decimals, so 1234.567 becomes 1234.57 and 1234.5 stays 1234.5.
			for (int i = 0, leni = OMSSimple.Length; i < leni; i++)
			{
				string[] vrr = vvr.AddEmptyRow();

				for (int j = 0, lenj = fields.Length; j < lenj; j++)
				{
					switch (fields[j])
					{
						case "наименование":
							vrr[j] = OMSSimple[i].Name;
							break;
						case "x":
							vrr[j] = OMSSimple[i].X.ToString("0.##");
							break;
						case "y":
							vrr[j] = OMSSimple[i].Y.ToString("0.##");
							break;
						default:
							// Any other field leaves its cell empty and ends the loop after the
							// current row.
							vrr[j] = string.Empty; res = false; break;
					}
				}

				if (!res) break; // если что-то обломилось внутри - выйти со сбоем
			}

			return res;
		}

		public DataRow Req						{ get { return _req; } }
		public LMFile File						{ get { return _file; } }
		public LMDocument[] Docs				{ get { return _docs; } }
		public LMObject[] Objects				{ get { return _objects; } }
		public LMProjectAgree[] Agrees			{ get { return _agrees; } }
		public LMSubject SubjectApprove
		{
			get
			{
				// While nSubjectId is null nothing is cached, so the row is checked again on each
				// read.
				if (_subjapprove == null)
					if (Req["nSubjectId"] != DBNull.Value)
						_subjapprove = new LMSubject(Convert.ToInt32(Req["nSubjectId"]));
				return _subjapprove;
			}
		}
		public LMOMSSimple[] OMSSimple
		{
			get		// точки - только ОМС (опорно-межевые)
			{
				// Built once from all measures of this project, keeping only points of the two
				// listed point types; duplicates are dropped by point name, so the first measure
				// seen for a name supplies its coordinates.
				if (_omssimple == null)
				{
					// собираем в коллекцию ОМС
					aldeLia.geomMeasureItem[] meases = aldeLia.geomMeasureItem.GetMeasures(_id, int.MinValue);
					Dictionary<string, LMOMSSimple> lomsdic = new Dictionary<string, LMOMSSimple>();
					foreach (aldeLia.geomMeasureItem meas in meases)
					{
						if (meas.measTypePoint == kiCommonType.geomMeasurePointType.ideKS ||
							meas.measTypePoint == kiCommonType.geomMeasurePointType.ideDPKV)
							if (!lomsdic.ContainsKey(meas.measPointName))
								lomsdic.Add(meas.measPointName, new LMOMSSimple(meas.measPointName, meas.measX, meas.measY));
					}
					// из этой коллекции - в массив
					_omssimple = new LMOMSSimple[lomsdic.Count];
					lomsdic.Values.CopyTo(_omssimple, 0);
				}
				return _omssimple;
			}
		}

		public int		Pages
		{
			get
			{
				// Recomputed on each read with the same rule FillContents uses to advance page
				// numbers, so the total equals the last start page plus that document's pages,
				// minus one.
				int p = 0;
				foreach (LMDocument doc in Docs)
					if (doc.Include) p += doc.Pages;
				return p;
			}
		}
	}

	// класс ДОКУМЕНТ для задач печати
	public class LMDocument : LMBaseInt
	{
		private DataRow _req;

		public LMDocument(int id, DataRow req) : base(id)	// id - из-под project; req - из-под doc
		{
			// A null row is rejected here, so Req is always set for the label methods.
			if (req == null)
				throw new ArgumentNullException("req для документа не может быть null");
			else
				_req = req;
		}

		// метки первого уровня
		public override bool FillScalarResult(string prefix, string field, ref string vsr)
		{
			bool res = true;

			// The prefix is ignored and only the field decides; an unknown field returns false,
			// which stops FillContents.
			switch (field)
			{
				case "наименование документа":
					vsr = GetDocInfo("cNameDoc", "cNumDoc", "dDateDoc", Req); break;
				case "наименование документа огл":
					vsr = GetDocInfoOgl("cNameDoc", "cSeriecDoc", "cNumDoc", "dDateDoc", Req); break;
				case "количество листов":
					vsr = GetRowValue(Req, "nPage"); break;
				case "выдан":
					vsr = Req["cIssueOrg"].ToString(); break;
				case "приложение к мп":
					vsr = Req["nInMPlan"].ToString(); break;
				case "наименование для мп":
					vsr = GetDocInfoMP("cNameDoc", "cScale", "dDateCreate", "dDateUpdate", Req); break;
				case "реквизиты для мп":
					vsr = GetDocRec("cSeriecDoc", "cNumDoc", "dDateDoc", Req); break;
				case "образ":
					vsr = Req["cScannerLink"].ToString(); break;
				default:
					res = false;
					break;
			}

			return res;
		}

		public override bool FillVectorResult(string prefix, string[] fields, VarVectorResult vvr)
		{
			// Documents have no vector labels, so every vector request fails.
			return false;
		}

		public static string GetDocInfo(string fDocName, string fDocNum, string fDocDate, DataRow r)
		{
			// Joins the name with an optional number and date, dropping each part whose column is
			// null; name Plan, number 12 and a null date give "Plan, № 12".
			return r[fDocName].ToString() +
					(r[fDocNum] != DBNull.Value ? ", № " + r[fDocNum].ToString() : string.Empty) +
					(r[fDocDate] != DBNull.Value ? " от " + ((DateTime)r[fDocDate]).ToString("dd.MM.yyyy") + "г." : string.Empty);
		}

		public static string GetDocInfoOgl(string fDocName, string fDocSer, string fDocNum, string fDocDate, DataRow r)
		{
			// Same as GetDocInfo with an optional series part between name and number.
			return r[fDocName].ToString() +
					(r[fDocSer] != DBNull.Value ? ", серия " + r[fDocSer].ToString() : string.Empty) +
					(r[fDocNum] != DBNull.Value ? ", № " + r[fDocNum].ToString() : string.Empty) +
					(r[fDocDate] != DBNull.Value ? " от " + ((DateTime)r[fDocDate]).ToString("dd.MM.yyyy") + "г." : string.Empty);
		}

		public static string GetDocRec(string fDocSer, string fDocNum, string fDocDate, DataRow r)
		{
			// Leaves out the name and starts with the series when present; with only number 7
			// present the result is "№ 7".
			return (r[fDocSer] != DBNull.Value ? "серия " + r[fDocSer].ToString() + " " : string.Empty) +
					(r[fDocNum] != DBNull.Value ? "№ " + r[fDocNum].ToString() : string.Empty) +
					(r[fDocDate] != DBNull.Value ? " от " + ((DateTime)r[fDocDate]).ToString("dd.MM.yyyy") + "г." : string.Empty);
		}

		public static string GetDocInfoMP(string fDocName, string fDocScale, string fDocDateCreate, string fDocDateUpdate, DataRow r)
		{
			// Name followed by optional scale, preparation date and update date, each part
			// starting with a comma.
			return r[fDocName].ToString() +
					(r[fDocScale] != DBNull.Value ? ", масштаб " + r[fDocScale].ToString() : string.Empty) +
					(r[fDocDateCreate] != DBNull.Value ? ", дата подготовки " + ((DateTime)r[fDocDateCreate]).ToString("dd.MM.yyyy") + "г." : string.Empty) +
					(r[fDocDateUpdate] != DBNull.Value ? ", дата обновления " + ((DateTime)r[fDocDateUpdate]).ToString("dd.MM.yyyy") + "г." : string.Empty);
		}


		public DataRow Req { get { return _req; } }

		public int Pages
		{
			get
			{
				// A null page count counts as zero, so such a document adds nothing to page
				// totals.
				if (Req["nPage"] != DBNull.Value)
					return Convert.ToInt32(Req["nPage"]);
				else
					return 0;
			}
		}

		public bool Include
		{
			get
			{
				// A null nInclude is treated as 0 and the document is left out.
				return (Req["nInclude"] != DBNull.Value && Convert.ToInt32(Req["nInclude"]) > 0);
			}
		}
	}
}
