/*
 * Declares the COM interop types this program uses to work with the SQL Server Integration
 * Services data-flow pipeline: two enums, plus interfaces for buffers, custom properties, inputs,
 * input columns and design-time column edits. Each interface is marked ComImport with a GUID and
 * TypeIdentifier, so the runtime treats it as equivalent to the same-named wrapper type, and
 * native pipeline objects can be cast to it. The types connect through plain integers and enum
 * values. An input exposes an INT_PTR-aliased Buffer, and a column exposes a LineageID;
 * FindColumnByLineageID takes the same two kinds of int. SetUsageType takes a lineage id and a
 * DTSUsageType and returns an IDTSInputColumn100. Member order and DispId values bind each member
 * to the native interface, so they must not be changed.
 */
using Microsoft.SqlServer.Dts.Runtime.Wrapper;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.SqlServer.Dts.Pipeline.Wrapper
{
	/// <summary>
	/// Members take the implicit values 0, 1 and 2, which cross COM unchanged as the eUsageType
	/// argument of SetUsageType, so adding or reordering members would change what the native side
	/// receives.
	/// </summary>
	[TypeIdentifier("A6C13763-F975-4CAD-AAE2-50C691A27018", "Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSUsageType")]
	public enum DTSUsageType
	{
		UT_READONLY,
		UT_READWRITE,
		UT_IGNORED
	}

	/// <summary>
	/// Values run from 0 for VS_ISVALID to 3 for VS_ISCORRUPT and must line up with the native
	/// enumeration named in the TypeIdentifier.
	/// </summary>
	[TypeIdentifier("A6C13763-F975-4CAD-AAE2-50C691A27018", "Microsoft.SqlServer.Dts.Pipeline.Wrapper.DTSValidationStatus")]
	public enum DTSValidationStatus
	{
		VS_ISVALID,
		VS_ISBROKEN,
		VS_NEEDSNEWMETADATA,
		VS_ISCORRUPT
	}

	[Guid("C16F500A-3A1C-423D-8ADF-A987C2D43600")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSBufferManager100
	{
		/// <summary>
		/// Both arguments are plain ints: the handle is INT_PTR on the native side, per
		/// ComAliasName, and the lineage id has the same type as IDTSInputColumn100.LineageID.
		/// </summary>
		[DispId(121)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int FindColumnByLineageID([In][ComAliasName("Microsoft.SqlServer.Dts.Pipeline.Wrapper.INT_PTR")] int hBufferType, [In] int nLineageID);
	}

	[Guid("05781F94-F577-49BA-986D-017625A55452")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSCustomProperty100 : IDTSObject100
	{
		[DispId(11)]
		new int ID
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(13)]
		new string Name
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Marshalled as a VARIANT in both directions (UnmanagedType.Struct on an object), so the
		/// stored value's runtime type decides what the native side sees; for example, an int
		/// becomes VT_I4 and a string becomes VT_BSTR.
		/// </summary>
		[DispId(101)]
		object Value
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}

	[Guid("8939CEC8-CEA6-4180-9EE0-504A4E4593CF")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSCustomPropertyCollection100 : IEnumerable
	{
		/// <summary>
		/// DispId 0 makes this the COM default member; the object index travels as a VARIANT, so
		/// the caller chooses its type and the native collection resolves it.
		/// </summary>
		[DispId(0)]
		new IDTSCustomProperty100 this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// DispId -4 is the standard new-enum id; the custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDTSCustomProperty100 New();

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void RemoveObjectByIndex([In][MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void RemoveObjectByID([In] int lID);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void RemoveAll();
	}

	[Guid("0058874E-E037-4BA9-920C-349773B5351A")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSDesigntimeComponent100
	{
		/// <summary>
		/// The output and the insert position are given by number, the name and description are
		/// passed as BSTRs, and the created column comes back as an interface.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSOutputColumn100 InsertOutputColumnAt([In] int lOutputID, [In] int lOutputColumnIndex, [In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrDescription);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteOutputColumn([In] int lOutputID, [In] int lOutputColumnID);

		/// <summary>
		/// The column is chosen by lineage id within the given virtual input, which
		/// IDTSInput100.GetVirtualInput supplies, and the resulting input column is returned.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSInputColumn100 SetUsageType([In] int lInputID, [In][MarshalAs(UnmanagedType.Interface)] IDTSVirtualInput100 pIDTSVirtualInputObject, [In] int lLineageID, [In] DTSUsageType eUsageType);
	}

	[Guid("A835ED14-7535-42F7-A165-A11E7C409817")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSInput100 : IDTSObject100
	{
		[DispId(11)]
		new int ID
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(12)]
		new string Description
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(13)]
		new string Name
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// A read-only int carrying the same INT_PTR alias as FindColumnByLineageID's handle
		/// argument.
		/// </summary>
		[DispId(103)]
		[ComAliasName("Microsoft.SqlServer.Dts.Pipeline.Wrapper.INT_PTR")]
		int Buffer
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(105)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDTSVirtualInput100 GetVirtualInput();

		[DispId(106)]
		IDTSInputColumnCollection100 InputColumnCollection
		{
			[DispId(106)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(110)]
		bool IsAttached
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	[Guid("2D564021-87C1-47BF-BC55-9303ECCB5C20")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSInputCollection100 : IEnumerable
	{
		[DispId(0)]
		new IDTSInput100 this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new IDTSInput100 New();
	}

	[Guid("EA1BA2A5-D09A-46ED-BF31-4D8AB1849100")]
	[ComImport]
	[TypeIdentifier]
	public interface IDTSInputColumn100 : IDTSObject100
	{
		[DispId(13)]
		new string Name
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(101)]
		DataType DataType
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(102)]
		int Length
		{
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(103)]
		int Precision
		{
			[DispId(103)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(104)]
		int Scale
		{
			[DispId(104)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(107)]
		IDTSCustomPropertyCollection100 CustomPropertyCollection
		{
			[DispId(107)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A readable and writable int, of the same type as the lineage-id parameters of
		/// SetUsageType and FindColumnByLineageID.
		/// </summary>
		[DispId(108)]
		int LineageID
		{
			[DispId(108)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(108)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(115)]
		int CodePage
		{
			[DispId(115)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
