/*
 * Pairs a level type with a name; null counts as non-empty.
 */
namespace kiCommonType {
	using System;

	public struct KLADRLevel {
		public String TypeLevel;
		public String NameLevel;
		public Boolean isEmptyName {get {return NameLevel == String.Empty;} }
		public Boolean isEmptyType {get {return TypeLevel == String.Empty;} }
	}
}
