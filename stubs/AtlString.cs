// Stand-in for ATL's CString members the program calls: the copy constructor (CStringConstructCopy), destructor
// (CStringDestruct), GetString (CStringGetString), GetBuffer (CStringGetBuffer), GetLength (CStringGetLength), ReleaseBuffer (CStringReleaseBuffer) and Compare
// (CStringCompare). A CString is one 4-byte pointer to its characters, kept in the low block.
internal unsafe partial class Module1
{
    private static sbyte* emptyCString;

    /// <summary>Builds a CString holding a copy of text (an owned, null-terminated buffer).</summary>
    internal static void CStringSet(ATL.CString* target, string text)
    {
        if (target->data != 0)
        {
            delete((void*)target->data);
        }
        sbyte* data = (sbyte*)@new((uint)text.Length + 1u);
        for (int i = 0; i < text.Length; i++)
        {
            data[i] = (sbyte)text[i];
        }
        data[text.Length] = 0;
        target->data = (int)data;
    }

    /// <summary>The text of a CString: one character a byte, as CStringSet stores it.</summary>
    internal static string CStringText(ATL.CString* source)
    {
        return source->data == 0 ? "" : new string((sbyte*)source->data, 0, CStringGetLength((ATL.CSimpleString*)source), System.Text.Encoding.GetEncoding(28591));
    }

    internal static void CStringConstructCopy(ATL.CString* destination, ATL.CString* source)
    {
        destination->data = 0;
        CStringSet(destination, CStringText(source));
    }

    internal static void CStringDestruct(ATL.CString* text)
    {
        if (text->data != 0)
        {
            delete((void*)text->data);
        }
        text->data = 0;
    }

    internal static sbyte* CStringGetString(ATL.CSimpleString* text)
    {
        if (text->data != 0)
        {
            return (sbyte*)text->data;
        }
        if (emptyCString == null)
        {
            emptyCString = (sbyte*)@new(1);
        }
        return emptyCString;
    }

    internal static int CStringGetLength(ATL.CSimpleString* text)
    {
        int length = 0;
        if (text->data != 0)
        {
            while (((sbyte*)text->data)[length] != 0)
            {
                length++;
            }
        }
        return length;
    }

    internal static sbyte* CStringGetBuffer(ATL.CSimpleString* text, int minimumLength)
    {
        int length = CStringGetLength(text);
        uint capacity = text->data == 0 ? 0u : *(uint*)((byte*)text->data - 8);
        if (capacity < (uint)minimumLength + 1u)
        {
            sbyte* data = (sbyte*)@new((uint)minimumLength + 1u);
            for (int i = 0; i < length; i++)
            {
                data[i] = ((sbyte*)text->data)[i];
            }
            if (text->data != 0)
            {
                delete((void*)text->data);
            }
            text->data = (int)data;
        }
        return (sbyte*)text->data;
    }

    internal static void CStringReleaseBuffer(ATL.CSimpleString* text, int newLength)
    {
        if (newLength >= 0 && text->data != 0)
        {
            ((sbyte*)text->data)[newLength] = 0;
        }
    }

    internal static int CStringCompare(ATL.CString* text, sbyte* other)
    {
        sbyte* mine = CStringGetString((ATL.CSimpleString*)text);
        int i = 0;
        while (mine[i] != 0 && mine[i] == other[i])
        {
            i++;
        }
        return (byte)mine[i] - (byte)other[i];
    }
}
