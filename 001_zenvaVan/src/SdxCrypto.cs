/*
 * Wraps the native SDX.dll device library and a kernel32 debugger check behind instance methods
 * whose work is carried out elsewhere: each method passes an identifier string, a stream from
 * RuntimeBridge.GetResourceStream and an argument array to the session returned by
 * RuntimeBridge.AcquireSession. Methods that return a value call blz and cast its result, while
 * void methods call vrc. Every instance method puts this first in its argument array, so the
 * dispatched code can reach the handle, port, buffers and value tables held in the fields.
 * Constructing an instance already performs one dispatch, so a session must be obtainable when the
 * object is created.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Cryptography;
using System.IO;

internal sealed partial class SdxCrypto
{
	private int deviceHandle;

	private int devicePort;

	private int controlCode;

	private int lastError;

	private byte[] outputBuffer;

	private int[] keyValues;

	private string[] firstValues;

	private string[] secondValues;

	private string[] thirdValues;

	private string[] fourthValues;

	private string[] fifthValues;

	private string[] sixthValues;

	private string[] seventhValues;

	private string[] eighthValues;

	private string[] ninthValues;

	private string[] tenthValues;

	private Thread monitorThread;

	/// <summary>
	/// Declared internal, unlike the private SDX imports, so other code in the assembly can call it
	/// directly.
	/// </summary>
	[DllImport("kernel32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
	internal static extern bool IsDebuggerPresent();

	[DllImport("SDX.dll")]
	private static extern int SDX_Find();

	[DllImport("SDX.dll")]
	private static extern int SDX_Open(int cport, int control, ref int bport);

	[DllImport("SDX.dll")]
	private static extern void SDX_Close(int dwp);

	[DllImport("SDX.dll")]
	private static extern int SDX_Read(int handle, int length, byte[] wp);

	[DllImport("SDX.dll")]
	private static extern int SDX_Write(int handle, int length, [MarshalAs(UnmanagedType.LPStr)] string data);

	[DllImport("SDX.dll")]
	private static extern int SDX_GetVersion(int dtype);

	[DllImport("SDX.dll")]
	private static extern int SDX_Transform(int handle, int length, byte[] data);

	/// <summary>
	/// outlen is passed by reference, so the native side can read it and write a length back, and
	/// outdata must be allocated by the caller before the call.
	/// </summary>
	[DllImport("SDX.dll")]
	private static extern int SDX_RSAEncrypt(int handle, int keyIndex, [MarshalAs(UnmanagedType.LPStr)] string data, ref int outlen, [MarshalAs(UnmanagedType.LPArray)] byte[] outdata);

	[DllImport("SDX.dll")]
	private static extern int SDX_RSADecrypt(int handle, int keyIndex, byte[] indata, ref int ioutlen, byte[] outdata);

	/// <summary>
	/// Fixed 512-byte scratch array, created once per instance and shared by every call on that
	/// instance.
	/// </summary>
	private byte[] buffer = new byte[512];

	private string lastMessage = string.Empty;

	private SecureSetting secureSetting = new SecureSetting();

	private RegistryLoader registryLoader = new RegistryLoader();

	/// <summary>
	/// 60000 milliseconds is one minute.
	/// </summary>
	private int timeoutMilliseconds = 60000;

	public SdxCrypto()
	{
		// Runs a dispatch during construction, so a failure in the session surfaces as an
		// exception from the constructor.
		WarningOOB();
	}

	private void WarningOOB()
	{
		RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "mkdR.9MJ8X", new object[]
		{
			this
		});
	}

	public void Reset()
	{
		RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "d_\\OJ9MJ8X", new object[]
		{
			this
		});
	}

	public void Save()
	{
		RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "29/6\\9MJ8X", new object[]
		{
			this
		});
	}

	private void WarningOOB3()
	{
		RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), ")V@SR9MJ8X", new object[]
		{
			this
		});
	}

	/// <summary>
	/// Because this method is static, it passes null instead of an argument array headed by this.
	/// </summary>
	public static bool IsAvailable()
	{
		return (bool)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "%G+-D9MJ8X", null);
	}

	/// <summary>
	/// count is sent as a separate argument, and nothing here ties it to inKey.Length.
	/// </summary>
	private bool CheckKeyValue(int[] inKey, int count)
	{
		return (bool)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "hX!d+9MJ8X", new object[]
		{
			this,
			inKey,
			count
		});
	}

	private string ToHex(string hex, int len)
	{
		return (string)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "T'o3C9MJ8X", new object[]
		{
			this,
			hex,
			len
		});
	}

	public string EncodeBytes(byte[] bString)
	{
		return (string)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "o\\`859MJ8X", new object[]
		{
			this,
			bString
		});
	}

	public string EncodeText(string strString)
	{
		return (string)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "Qf:P/9MJ8X", new object[]
		{
			this,
			strString
		});
	}

	public int Query(out string Version)
	{
		// Slot 0 holds this, and slot 1 starts as null and serves as the out channel for Version.
		object[] array = new object[]
		{
			this,
			null
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			// Unboxing to int throws if blz returns null or a boxed value of another type.
			result = (int)an.blz(nyu, ":l%Y89MJ8X", array);
		}
		finally
		{
			// Because this read is in the finally block, Version is assigned even when the
			// dispatch throws, and it stays null if nothing wrote slot 1.
			Version = (string)array[1];
		}
		return result;
	}

	public int QueryDetailed(out string strResult, out string strPassWord, int lKeyIndex)
	{
		// Slots 1 and 2 return strResult and strPassWord, and lKeyIndex rides in slot 3.
		object[] array = new object[]
		{
			this,
			null,
			null,
			lKeyIndex
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			result = (int)an.blz(nyu, ".\"Oo^9MJ8X", array);
		}
		finally
		{
			strResult = (string)array[1];
			strPassWord = (string)array[2];
		}
		return result;
	}

	/// <summary>
	/// Uses the same array layout as QueryDetailed, and only the identifier string handed to blz
	/// differs.
	/// </summary>
	public int QueryPaged(out string strResult, out string strPassWord, int lKeyIndex)
	{
		object[] array = new object[]
		{
			this,
			null,
			null,
			lKeyIndex
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			result = (int)an.blz(nyu, "VM%K59MJ8X", array);
		}
		finally
		{
			strResult = (string)array[1];
			strPassWord = (string)array[2];
		}
		return result;
	}

	public int Update(out string strResult, string strMasterKey, int lKeyIndex)
	{
		// Slot 2 carries strMasterKey in, and slot 1 carries strResult out.
		object[] array = new object[]
		{
			this,
			null,
			strMasterKey,
			lKeyIndex
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			result = (int)an.blz(nyu, "0V(a-9MJ8X", array);
		}
		finally
		{
			strResult = (string)array[1];
		}
		return result;
	}

	public int UpdateFull(out string strMasterKey, string strTrmFactor, string strTrmType, string strRID, string strCapk, string strCert)
	{
		// Only slot 1 is an output, and the five input strings fill slots 2 to 6 in parameter
		// order.
		object[] array = new object[]
		{
			this,
			null,
			strTrmFactor,
			strTrmType,
			strRID,
			strCapk,
			strCert
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			result = (int)an.blz(nyu, "\\r]HU9MJ8X", array);
		}
		finally
		{
			strMasterKey = (string)array[1];
		}
		return result;
	}

	public int Lookup(out string _Result, string strDiv)
	{
		// Slot 1 returns _Result, and slot 2 carries strDiv.
		object[] array = new object[]
		{
			this,
			null,
			strDiv
		};
		ReflectionInvoker an = RuntimeBridge.AcquireSession();
		Stream nyu = RuntimeBridge.GetResourceStream();
		int result;
		try
		{
			result = (int)an.blz(nyu, "", array);
		}
		finally
		{
			_Result = (string)array[1];
		}
		return result;
	}

	/// <summary>
	/// The cast to string throws if blz returns any object that is not a string.
	/// </summary>
	public string Decode(string strKeyIndex)
	{
		return (string)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "YOb:X9MJ8X", new object[]
		{
			this,
			strKeyIndex
		});
	}

	/// <summary>
	/// Passes only this, so whatever it releases must be reachable through the instance fields such
	/// as deviceHandle.
	/// </summary>
	public void Disconnect()
	{
		RuntimeBridge.AcquireSession().vrc(RuntimeBridge.GetResourceStream(), "!msP39MJ8X", new object[]
		{
			this
		});
	}

	/// <summary>
	/// Also passes only this, so any data in the returned SessionInfo comes from the instance or
	/// from the session itself.
	/// </summary>
	public SdxCrypto.SessionInfo GetInfo()
	{
		return (SdxCrypto.SessionInfo)RuntimeBridge.AcquireSession().blz(RuntimeBridge.GetResourceStream(), "?EZmm9MJ8X", new object[]
		{
			this
		});
	}
}
