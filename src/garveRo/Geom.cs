/*
 * Extends three COM interop interfaces with properties whose accessors are implemented by the
 * runtime and dispatched by DispId, so each get or set call goes to the COM object rather than to
 * managed code. Properties typed as object are marshalled as VARIANTs. The rest declares numeric
 * codes for line, point, text and field styles and for coordinate ranges, plus an internal
 * interface for indexed access to a counted set of objects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GDBEngineLib
{
	public partial interface IGDBLineStyle
	{
		/// <summary>
		/// The getter and setter share one DispId, so COM sees a single property with both get and
		/// put.
		/// </summary>
		[DispId(0x6002000C)]
		int LinkWidth
		{
			[DispId(0x6002000C)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[DispId(0x6002000C)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		[DispId(0x6002000E)]
		object CommandArray
		{
			// UnmanagedType.Struct on an object marshals it as a VARIANT, so any value assigned
			// must convert to one.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			[DispId(0x6002000E)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(0x6002000E)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	public partial interface IGDBMapSymbol
	{
		[DispId(0x6002000B)]
		object CommandArray
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			[DispId(0x6002000B)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(0x6002000B)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	public partial interface IGDBTheme
	{
		/// <summary>
		/// DispId 0 makes Layers the default member of the theme for late-bound callers.
		/// </summary>
		[DispId(0)]
		GDBLayers Layers
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(0x60020060)]
		object Scale
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(0x60020060)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(0x60020060)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
}

namespace garveRo
{
	public enum grLineType 
	{ 
		ltSolid = 1,
		ltDot = 2,
		ltDouble = 3,
		ltLineToPoint = 4,
		ltInvisible = 5,     //Invisible
		ltDotPoint = 6,
		ltDotPointPoint = 7,
	}

	public enum grPointType
	{
		ptSolid = 1,
		ptClear = 2,
		ptInVisible = 3,
		ptOMS = 4,
		ptSquaredSolid = 5,
		/// <summary>
		/// The values are not sequential, so ints cast to this enum must match these exact numbers.
		/// </summary>
		ptSquaredNoSolid = 55,
		ptArcCenter = 100,
		ptMZ = 11,
		ptGPS = 12,
		ptPSO = 13,
		ptGGS = 14,
		ptCircleC = 84,
	}

	public enum Justification 
	{ 
		TABTJ_Left = 0,
		TABTJ_Center = 1,
		TABTJ_Right = 2
	}

	public enum LineSpacing 
	{ 
		/// <summary>
		/// Without explicit values the members are 0, 1 and 2 in declaration order, so reordering
		/// them changes their numbers.
		/// </summary>
		TABTL_NoLine, 
		TABTL_Simple, 
		TABTL_Arrow
	}

	public enum TextSpacing 
	{ 
		TABTS_Single = 0,
		TABTS_1_5 = 1,
		TABTS_Double = 2
	}

	public enum FieldType 
	{ 
		TABFT_Char = 1,
		TABFT_Integer = 2,
		TABFT_SmallInt = 3,
		TABFT_Decimal = 4,
		TABFT_Float = 5,
		TABFT_Date = 6,
		TABFT_Logical = 7
	}

	internal interface IObjectProvider
	{
		int Count
		{
			get;
		}

		object GetObj(int idx);
	}

	//Діапазони координат об'єкта
	public enum CoordinateType 
	{ 
		/// <summary>
		/// The values run from 5 to 8, so they are not zero-based indexes.
		/// </summary>
		ctMinX = 5,
		ctMinY = 6,
		ctMaxX = 7,
		ctMaxY = 8
	}
}
