/*
 * Converts native ODBC results into managed values and frees the native memory they came from.
 * MarshalField turns one bound column value into an OdbcField. MarshalIntPtrToStringList copies an
 * array of UTF-16 string pointers, and FreeIntPtrArray releases such an array and each element in
 * it through the COM task allocator.
 */
namespace ExternalExecutionService.Connectors.GenericOdbc;

using System;
using System.Collections.Generic;
using System.Data;
using Google.Protobuf;
using System.Runtime.InteropServices;

public static class OdbcUtil
{
    public const string CatalogFunctionWildcard = "%";
    public const string DefaultIdentifierQuoteChar = " ";

    /// <summary>
    /// A port of the C++ method OdbcUtil::MarshalField(ODBC SQL_C_TYPE, void* field) --> OdbcField.
    /// Definition is in shared/util/OdbcUtil.cc
    /// </summary>
    public static OdbcField MarshalField(TypeCode columnType, IntPtr fieldPtr, long colLength)
    {
        OdbcField result = new OdbcField();
        // Any negative length marks a SQL null. It is checked before the type, so a null field
        // never reads fieldPtr.
        if (colLength < 0) // Indicates null value
        {
            result.ValDbnull = new Empty();
            return result;
        }

        switch (columnType)
        {
            case TypeCode.Char:
                // Copies one 2-byte UTF-16 char, because Marshal.Copy into a char array copies
                // managed chars.
                char[] charValue = new char[1];
                Marshal.Copy(fieldPtr, charValue, 0, 1);
                result.ValChar = charValue[0];
                break;
            case TypeCode.Double:
                double[] doubleValue = new double[1];
                Marshal.Copy(fieldPtr, doubleValue, 0, 1);
                result.ValDouble = doubleValue[0];
                break;
            case TypeCode.Byte:
                result.ValByte = Marshal.ReadByte(fieldPtr);
                break;
            case TypeCode.Int16:
                result.ValShort = Marshal.ReadInt16(fieldPtr);
                break;
            case TypeCode.Int32:
                result.ValInt = Marshal.ReadInt32(fieldPtr);
                break;
            case TypeCode.Int64:
                result.ValLong = Marshal.ReadInt64(fieldPtr);
                break;
            case TypeCode.String:
                // Reads up to the null terminator. colLength does not limit the read.
                result.ValString = Marshal.PtrToStringUni(fieldPtr);
                break;
            default:
                // Any other TypeCode, such as Boolean or Decimal, is logged to the console and
                // then rejected.
                Console.WriteLine("OdbcUtil.MarshalField, invalid type System.{0}\n", Enum.GetName(typeof(TypeCode), columnType));
                throw new ArgumentException(string.Format("OdbcUtil.MarshalField, invalid type System.{0}", Enum.GetName(typeof(TypeCode), columnType)));
        }

        return result;
    }

    /// <summary>
    /// Converts a C array of string pointers (of size arraySize, located at arrayPtr) to a list of strings
    /// </summary>

    public static List<string> MarshalIntPtrToStringList(IntPtr arrayPtr, int arraySize)
    {
        // A zero pointer or a zero size gives an empty list rather than null.
        if (IntPtr.Zero == arrayPtr || arraySize == 0)
            return new List<string>();

        IntPtr[] intPtrs = new IntPtr[arraySize];
        Marshal.Copy(arrayPtr, intPtrs, 0, arraySize);
        return intPtrs.Select(ptr => 
            {
                // A zero element becomes a null entry, so the list still has one entry per row.
                if (IntPtr.Zero == ptr)
                    return null;
                return Marshal.PtrToStringUni(ptr);
            }).ToList();
    }

    /// <summary>
    /// Free a native integer array of the specified size (free the allocation and the elements contained)
    /// </summary>

    public static void FreeIntPtrArray(IntPtr arrayPtr, int arraySize)
    {
        if (IntPtr.Zero == arrayPtr)
            return;

        // With a size of zero no elements are read and only the outer block is freed.
        // FreeCoTaskMem ignores zero elements.
        if (arraySize != 0)
        {
            IntPtr[] intPtrs = new IntPtr[arraySize];
            Marshal.Copy(arrayPtr, intPtrs, 0, arraySize);
            foreach (var intPtr in intPtrs)
                Marshal.FreeCoTaskMem(intPtr);
        }

        Marshal.FreeCoTaskMem(arrayPtr);
    }
}
