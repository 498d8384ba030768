/*
 * Both classes write an address classification fragment into a caller-supplied parent node,
 * reading every value from obj.kpBoundAdress through refKLADR helpers. They differ only in the
 * namespace URI and prefix. All work happens in the constructor, and nothing is kept on the
 * instance. Elements are appended in a fixed order: okato (only when non-empty), then kladr and
 * region (always), then up to five optional nested levels, each holding a type and a name child.
 * Elements are created by doc and appended to parent, so parent must belong to the same
 * XmlDocument or AppendChild throws.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlKP_v8
{
	/// <summary>
	/// Описание классификации адреса - версия 1.0.1
	/// </summary>
	public class eAddressCity1:BaseXML
	{
		/// <summary>
		/// Every element in this class uses this URI with the prefix AdrCi1, so changing either one
		/// changes the namespace of the whole fragment.
		/// </summary>
		private const string UriAdrCi1="urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/1.0.1";

		///<summary>
		///Конструктор - адрес -elAdressBuilding
		///</summary>
		public eAddressCity1(XmlDocument doc,XmlNode parent,ALLObjectInfoItem obj)
		{
			///////////////Общие параметры адреса,параметры текущего здания-сооружения
			string pcOKATO=refKLADR.XMLOKATO(obj.kpBoundAdress);			
			//Пишем ОКАТО
			XmlNode elOkato=doc.CreateElement("AdrCi1","okato",UriAdrCi1);
			// The element is built before the check, but it is attached only when the code is
			// non-empty, so an empty OKATO leaves no okato element at all.
			elOkato.InnerText=pcOKATO;			
			if (pcOKATO!=String.Empty) parent.AppendChild(elOkato);						
			//Пишем код KLADR
			string pcKLADR=refKLADR.XMLKLADR(obj.kpBoundAdress);
			// Unlike okato, kladr is appended unconditionally, so an empty KLADR code still
			// produces an empty kladr element.
			XmlNode elKLADR=doc.CreateElement("AdrCi1","kladr",UriAdrCi1);
			elKLADR.InnerText=pcKLADR; 
			parent.AppendChild(elKLADR);
			//Пишем код региона
			string sRegionCode=refKLADR.XMLRegionCode(obj.kpBoundAdress,"99");	
			// The "99" is passed straight to XMLRegionCode, and region is always written with
			// whatever that call returns.
			XmlNode elRegionCode=doc.CreateElement("AdrCi1","region",UriAdrCi1);
			elRegionCode.InnerText=sRegionCode;			
			parent.AppendChild(elRegionCode);			

			///////////////////Необязательные атрибуты адреса 
			//Район
			KLADRLevel adrDistrict=refKLADR.XMLDistrict(obj.kpBoundAdress);
			// Only the name is tested: a level with a name but an empty TypeLevel still writes an
			// empty type_district.
			if(!adrDistrict.isEmptyName)
			{
				// The wrapper is filled with type first and name second, and only then attached to
				// parent, so the child order is fixed by the append order.
				XmlNode elDistrict=doc.CreateElement("AdrCi1","district",UriAdrCi1);			
				XmlNode elTypeDistrict=doc.CreateElement("AdrCi1","type_district",UriAdrCi1);			
				elTypeDistrict.InnerText=adrDistrict.TypeLevel;
				elDistrict.AppendChild(elTypeDistrict);
				XmlNode elNameDistrict=doc.CreateElement("AdrCi1","name_district",UriAdrCi1);			
				elNameDistrict.InnerText=adrDistrict.NameLevel;
				elDistrict.AppendChild(elNameDistrict);
				parent.AppendChild(elDistrict);
			}

			//Город
			KLADRLevel adrCity=refKLADR.XMLCity(obj.kpBoundAdress);
			// City follows the same pattern as district and comes after it, because the appends
			// run in source order.
			if(!adrCity.isEmptyName)
			{
				XmlNode elCity=doc.CreateElement("AdrCi1","city",UriAdrCi1);			
				XmlNode elTypeCity=doc.CreateElement("AdrCi1","type_city",UriAdrCi1);			
				elTypeCity.InnerText=adrCity.TypeLevel;
				elCity.AppendChild(elTypeCity);
				XmlNode elNameCity=doc.CreateElement("AdrCi1","name_city",UriAdrCi1);			
				elNameCity.InnerText=adrCity.NameLevel;
				elCity.AppendChild(elNameCity);
				parent.AppendChild(elCity);
			}

			//Городской район
			KLADRLevel adrUrbanDistrict=refKLADR.XMLUrbanDistrict(obj.kpBoundAdress);
			// Urban district is skipped independently of city, so it can appear even when no city
			// element was written.
			if(!adrUrbanDistrict.isEmptyName)
			{
				XmlNode elUrbanDistrict=doc.CreateElement("AdrCi1","urban_district",UriAdrCi1);			
				XmlNode elTypeUrbanDistrict=doc.CreateElement("AdrCi1","type_urban_district",UriAdrCi1);			
				elTypeUrbanDistrict.InnerText=adrUrbanDistrict.TypeLevel;
				elUrbanDistrict.AppendChild(elTypeUrbanDistrict);
				XmlNode elNameUrbanDistrict=doc.CreateElement("AdrCi1","name_urban_district",UriAdrCi1);			
				elNameUrbanDistrict.InnerText=adrUrbanDistrict.NameLevel;
				elUrbanDistrict.AppendChild(elNameUrbanDistrict);
				parent.AppendChild(elUrbanDistrict);
			}

			//Cельсовет
			KLADRLevel adrSoviet=refKLADR.XMLSoviet(obj.kpBoundAdress);
			// Same skip-on-empty-name rule as the other levels.
			if(!adrSoviet.isEmptyName)
			{
				XmlNode elSoviet=doc.CreateElement("AdrCi1","soviet_village",UriAdrCi1);			
				XmlNode elTypeSoviet=doc.CreateElement("AdrCi1","type_soviet_village",UriAdrCi1);			
				elTypeSoviet.InnerText=adrSoviet.TypeLevel;
				elSoviet.AppendChild(elTypeSoviet);
				XmlNode elNameSoviet=doc.CreateElement("AdrCi1","name_soviet_village",UriAdrCi1);			
				elNameSoviet.InnerText=adrSoviet.NameLevel;
				elSoviet.AppendChild(elNameSoviet);
				parent.AppendChild(elSoviet);
			}

			//Населенный пункт
			KLADRLevel adrLocation=refKLADR.XMLLocation(obj.kpBoundAdress);
			// Locality is the last element appended, so it always closes the fragment when
			// present.
			if(!adrLocation.isEmptyName)
			{
				XmlNode elLocation=doc.CreateElement("AdrCi1","locality",UriAdrCi1);			
				XmlNode elTypeLocation=doc.CreateElement("AdrCi1","type_locality",UriAdrCi1);			
				elTypeLocation.InnerText=adrLocation.TypeLevel;
				elLocation.AppendChild(elTypeLocation);
				XmlNode elNameLocation=doc.CreateElement("AdrCi1","name_locality",UriAdrCi1);			
				elNameLocation.InnerText=adrLocation.NameLevel;
				elLocation.AppendChild(elNameLocation);
				parent.AppendChild(elLocation);
			}
		}
	}

	/// <summary>
	/// Описание классификации адреса - версия 2.0.1
	/// </summary>
	public class eAddressCity:BaseXML
	{
		/// <summary>
		/// The body below repeats eAddressCity1 step for step and uses AdrCi2 and this 2.0.1 URI
		/// instead, so an edit to one class's element order or conditions needs the same edit in
		/// the other to keep both versions alike.
		/// </summary>
		private const string UriAdrCi2="urn://x-artefacts-rosreestr-ru/commons/complex-types/address-city/2.0.1";

		///<summary>
		///Конструктор - адрес -elAdressBuilding
		///</summary>
		public eAddressCity(XmlDocument doc,XmlNode parent,ALLObjectInfoItem obj)
		{
			///////////////Общие параметры адреса,параметры текущего здания-сооружения
			string pcOKATO=refKLADR.XMLOKATO(obj.kpBoundAdress);			
			//Пишем ОКАТО
			XmlNode elOkato=doc.CreateElement("AdrCi2","okato",UriAdrCi2);
			elOkato.InnerText=pcOKATO;			
			// As in version 1.0.1, okato is omitted rather than written empty when there is no
			// code.
			if (pcOKATO!=String.Empty) parent.AppendChild(elOkato);						
			//Пишем код KLADR
			string pcKLADR=refKLADR.XMLKLADR(obj.kpBoundAdress);
			// Written even when empty, matching the 1.0.1 behaviour.
			XmlNode elKLADR=doc.CreateElement("AdrCi2","kladr",UriAdrCi2);
			elKLADR.InnerText=pcKLADR; 
			parent.AppendChild(elKLADR);
			//Пишем код региона
			string sRegionCode=refKLADR.XMLRegionCode(obj.kpBoundAdress,"99");	
			// Same "99" argument and unconditional append as in eAddressCity1.
			XmlNode elRegionCode=doc.CreateElement("AdrCi2","region",UriAdrCi2);
			elRegionCode.InnerText=sRegionCode;			
			parent.AppendChild(elRegionCode);			

			///////////////////Необязательные атрибуты адреса 
			//Район
			KLADRLevel adrDistrict=refKLADR.XMLDistrict(obj.kpBoundAdress);
			// Levels whose name is empty produce no wrapper element and no type or name children.
			if(!adrDistrict.isEmptyName)
			{
				XmlNode elDistrict=doc.CreateElement("AdrCi2","district",UriAdrCi2);			
				XmlNode elTypeDistrict=doc.CreateElement("AdrCi2","type_district",UriAdrCi2);			
				elTypeDistrict.InnerText=adrDistrict.TypeLevel;
				elDistrict.AppendChild(elTypeDistrict);
				XmlNode elNameDistrict=doc.CreateElement("AdrCi2","name_district",UriAdrCi2);			
				elNameDistrict.InnerText=adrDistrict.NameLevel;
				elDistrict.AppendChild(elNameDistrict);
				parent.AppendChild(elDistrict);
			}

			//Город
			KLADRLevel adrCity=refKLADR.XMLCity(obj.kpBoundAdress);
			// City wrapper, built type-then-name like every other level.
			if(!adrCity.isEmptyName)
			{
				XmlNode elCity=doc.CreateElement("AdrCi2","city",UriAdrCi2);			
				XmlNode elTypeCity=doc.CreateElement("AdrCi2","type_city",UriAdrCi2);			
				elTypeCity.InnerText=adrCity.TypeLevel;
				elCity.AppendChild(elTypeCity);
				XmlNode elNameCity=doc.CreateElement("AdrCi2","name_city",UriAdrCi2);			
				elNameCity.InnerText=adrCity.NameLevel;
				elCity.AppendChild(elNameCity);
				parent.AppendChild(elCity);
			}

			//Городской район
			KLADRLevel adrUrbanDistrict=refKLADR.XMLUrbanDistrict(obj.kpBoundAdress);
			// Urban district is tested on its own name and does not depend on the preceding
			// levels.
			if(!adrUrbanDistrict.isEmptyName)
			{
				XmlNode elUrbanDistrict=doc.CreateElement("AdrCi2","urban_district",UriAdrCi2);			
				XmlNode elTypeUrbanDistrict=doc.CreateElement("AdrCi2","type_urban_district",UriAdrCi2);			
				elTypeUrbanDistrict.InnerText=adrUrbanDistrict.TypeLevel;
				elUrbanDistrict.AppendChild(elTypeUrbanDistrict);
				XmlNode elNameUrbanDistrict=doc.CreateElement("AdrCi2","name_urban_district",UriAdrCi2);			
				elNameUrbanDistrict.InnerText=adrUrbanDistrict.NameLevel;
				elUrbanDistrict.AppendChild(elNameUrbanDistrict);
				parent.AppendChild(elUrbanDistrict);
			}

			//Cельсовет
			KLADRLevel adrSoviet=refKLADR.XMLSoviet(obj.kpBoundAdress);
			// Soviet village uses the element names soviet_village, type_soviet_village and
			// name_soviet_village, all under the 2.0.1 URI.
			if(!adrSoviet.isEmptyName)
			{
				XmlNode elSoviet=doc.CreateElement("AdrCi2","soviet_village",UriAdrCi2);			
				XmlNode elTypeSoviet=doc.CreateElement("AdrCi2","type_soviet_village",UriAdrCi2);			
				elTypeSoviet.InnerText=adrSoviet.TypeLevel;
				elSoviet.AppendChild(elTypeSoviet);
				XmlNode elNameSoviet=doc.CreateElement("AdrCi2","name_soviet_village",UriAdrCi2);			
				elNameSoviet.InnerText=adrSoviet.NameLevel;
				elSoviet.AppendChild(elNameSoviet);
				parent.AppendChild(elSoviet);
			}

			//Населенный пункт
			KLADRLevel adrLocation=refKLADR.XMLLocation(obj.kpBoundAdress);
			// Last optional level, appended after all the others when its name is non-empty.
			if(!adrLocation.isEmptyName)
			{
				XmlNode elLocation=doc.CreateElement("AdrCi2","locality",UriAdrCi2);			
				XmlNode elTypeLocation=doc.CreateElement("AdrCi2","type_locality",UriAdrCi2);			
				elTypeLocation.InnerText=adrLocation.TypeLevel;
				elLocation.AppendChild(elTypeLocation);
				XmlNode elNameLocation=doc.CreateElement("AdrCi2","name_locality",UriAdrCi2);			
				elNameLocation.InnerText=adrLocation.NameLevel;
				elLocation.AppendChild(elNameLocation);
				parent.AppendChild(elLocation);
			}
		}
	}
}
