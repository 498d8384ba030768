/*
 * Holds a list of image file names with a matching list of scales, plus a format code. Entries are
 * meant to be read as pairs: index i of File goes with index i of Scale.
 */
using System.Collections.Generic;

namespace clsMapView
{
	/// <summary>
	/// Формат загружаемой карты области при доп. загрузке изображений
	/// </summary>
	public class ImageMapFile
	{
		int format;
		/// <summary>
		/// Тип файла (0 - размытое, 1 - bmp(платный)
		/// </summary>
		public int Format
		{
			get
			{ return format; }
			set
			{ format = value; }
		}
		List<string> file;
		/// <summary>
		/// Массив файлов
		/// </summary>
		public List<string> File
		{
			get
			{ return file; }
		}
		List<string> scale;
		/// <summary>
		/// Массив масштабов для файлов
		/// </summary>
		public List<string> Scale
		{
			get
			{ return scale; }
		}
		/// <summary>
		/// Конструктор
		/// </summary>
		public ImageMapFile()
		{
			// A new instance starts with Format 1, the bmp type in the Format description.
			format = 1;
			file = new List<string>( );
			file.Clear( );
			scale = new List<string>( );
			scale.Clear( );
		}
		/// <summary>
		/// Добавление карта в список
		/// </summary>
		/// <param name="filename">Имя файла</param>
		/// <param name="scalef">Масштаб изображения</param>
		public void AddFile(string filename, string scalef)
		{
			// Appending to both lists together keeps the name and its scale at the same index.
			file.Add( filename );
			scale.Add( scalef );
		}
		/// <summary>
		/// Очистка списка
		/// </summary>
		public void Clear( )
		{
			// Emptying both lists together keeps the pairing aligned for later AddFile calls.
			file.Clear( );
			scale.Clear( );
		}
	}
}
