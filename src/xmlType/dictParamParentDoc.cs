/*
 * Holds one shared fixed code string for identity documents of a natural person.
 */
using xmlControl;
using kiCommonType;

namespace xmlType
{
	public class dictParamParentDoc
	{
		public dictParamParentDoc()
		{
		}

		public static string 
			Документы_удостоверяющие_личность_физического_лица = "008001000000";
	}
}
