/*
 * Lists computer names by calling the Windows NetServerEnum API at info level 100 for workstations
 * and servers in the login domain. GetServerNames walks the single unmanaged buffer record by
 * record and copies each Name into an ArrayList. The buffer is freed in finally, so no pointer
 * into it may outlive the call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


public sealed class NetworkServerBrowser
{
    [System.Security.SuppressUnmanagedCodeSecurity]
    [DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true)]
    public static extern int NetServerEnum(
 string ServerNane, // must be null
 int dwLevel,
 ref IntPtr pBuf,
 int dwPrefMaxLen,
 out int dwEntriesRead,
 out int dwTotalEntries,
 int dwServerType,
 string domain, // null for login domain
 out int dwResumeHandle);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [DllImport("Netapi32", SetLastError = true)]
    public static extern int NetApiBufferFree(IntPtr pBuf);
    public struct _SERVER_INFO_100
    {
        internal int PlatformId;
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Name;
    }



    public System.Collections.ArrayList GetServerNames()
    {
        // A value of -1 lets the API allocate whatever size it needs, so one call returns all the
        // entries.
        const int MAX_PREFERRED_LENGTH = -1;
        int SV_TYPE_WORKSTATION = 1;
        int SV_TYPE_SERVER = 2;
        IntPtr buffer = IntPtr.Zero;
        IntPtr tmpBuffer = IntPtr.Zero;
        int entriesRead = 0;
        int totalEntries = 0;
        int resHandle = 0;
        int sizeofINFO = Marshal.SizeOf(typeof(_SERVER_INFO_100));

        System.Collections.ArrayList ret = new System.Collections.ArrayList();
        try
        {
            int ret1 = NetServerEnum(
            null,
            100,
            ref buffer,
            MAX_PREFERRED_LENGTH,
            out entriesRead,
            out totalEntries,
            SV_TYPE_WORKSTATION | SV_TYPE_SERVER,
            null,
            out resHandle);


            // Any non-zero status skips the loop and returns an empty list.
            if (ret1 == 0)
            {
                for (int i = 0; i < entriesRead; i++)
                {
                    // Records sit back to back: on 64-bit each one is 16 bytes, an int plus
                    // padding plus a pointer, so entry 2 starts at buffer+32.
                    tmpBuffer = new System.IntPtr(buffer.ToInt64() + (i * sizeofINFO));
                    _SERVER_INFO_100 svrInfo = (_SERVER_INFO_100)Marshal.PtrToStructure(tmpBuffer, typeof(_SERVER_INFO_100));
                    ret.Add(svrInfo.Name);


                }
            }
        }
        catch (System.Exception ex)
        {
            // A failure returns null rather than an empty list, so callers must handle both.
            return null;
        }
        finally
        {
            NetApiBufferFree(buffer);
        }
        return ret;
    }


}
