/*
 * Keeps a five-row on-screen log of recent debug messages. addDebugMessage shifts every row up,
 * dropping the oldest, and writes the new text with a running sequence number and a time stamp
 * into the last row. _paintDebugMessages draws the rows only while the console flag is set. Both
 * methods lazily create the row table filled with placeholders, so they can be called in either
 * order.
 */
using System;
using System.Text;

abstract class DebugSupport : NimbusRoot
{
	internal static void ASSERT(bool b)
	{
	}

	internal static void ASSERT(object obj)
	{
	}

	internal static void ASSERT(bool b, string msg)
	{
	}

	internal static void ASSERT(object obj, string msg)
	{
	}

	internal static void exception(Exception ex)
	{
		DebugSupport.exception(null, ex);
	}

	internal static void exception(string message, Exception ex)
	{
	}

	internal static void displayMessage(string title, string msg)
	{
	}

	internal static void printStackTrace()
	{
	}

	internal static string toDecimalString(int fp, int decimalPartLength)
	{
		return null;
	}

	internal static long getFraction(int fp, int decimalPartLength)
	{
		return 0L;
	}

	internal static string toBinaryString(int a, int fromBit, int toBit)
	{
		return null;
	}

	internal static string toBinaryString(long a, int fromBit, int toBit)
	{
		// The long is split into its high and low 32-bit halves, each rendered over bits 1..32 and
		// joined; fromBit and toBit then pick a 1-based inclusive range of that 64-character text.
		string text = DebugSupport.toBinaryString((int)(a >> 32), 1, 32) + DebugSupport.toBinaryString((int)(a & 0xFFFFFFFFL), 1, 32);
		return text.Substring(fromBit - 1, toBit - fromBit + 1);
	}

	internal static void addDebugMessage(string msg)
	{
		DebugSupport._initializeDebugMessages();
		// Each row moves up one slot, so row 0's previous content is lost and the last row is
		// freed for the new message.
		for (int i = 1; i < DebugSupport._debugMessages.Length; i++)
		{
			DebugSupport._debugMessages[i - 1][0] = DebugSupport._debugMessages[i][0];
			DebugSupport._debugMessages[i - 1][1] = DebugSupport._debugMessages[i][1];
			DebugSupport._debugMessages[i - 1][2] = DebugSupport._debugMessages[i][2];
		}
		DebugSupport._debugMessages[DebugSupport._debugMessages.Length - 1][0] = msg;
		DebugSupport._debugMessages[DebugSupport._debugMessages.Length - 1][1] = DebugSupport._currentMessageNumber + string.Empty;
		// Column 1 holds the sequence number and column 2 the clock value modulo 10000, which is
		// the order getDebugMessageLine prints them in.
		DebugSupport._debugMessages[DebugSupport._debugMessages.Length - 1][2] = string.Empty + ((int)com.ixvivio.util.Time.currentTimeMillis() % 10000);
		DebugSupport._currentMessageNumber++;
	}

	internal static bool isDebugConsoleVisible()
	{
		return DebugSupport._debugConsoleVisible;
	}

	internal static void setDebugConsoleVisible(bool flag)
	{
		DebugSupport._debugConsoleVisible = flag;
	}

	internal static void _paintDebugMessages(NimbusGraphics g, int debugConsoleWidth)
	{
		if (!DebugSupport._debugConsoleVisible)
		{
			return;
		}
		DebugSupport._initializeDebugMessages();
		int platformFont = FontSupport._getPlatformFont(true);
		int fontHeight = FontSupport.getFontHeight(platformFont);
		g.setColor(16777215);
		// The background covers one font height per row for all five rows, whether or not real
		// messages have arrived.
		g.fillRect(0, 0, debugConsoleWidth, DebugSupport._debugMessages.Length * fontHeight);
		for (int i = 0; i < DebugSupport._debugMessages.Length; i++)
		{
			if (DebugSupport._debugMessages[i] != null)
			{
				g.drawString(platformFont, DebugSupport.getDebugMessageLine(i), 0, i * fontHeight, 20);
			}
		}
	}

	static string getDebugMessageLine(int i)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Lines read "number: time: text" and end with a newline.
		stringBuilder.Append(DebugSupport._debugMessages[i][1]);
		stringBuilder.Append(": ");
		stringBuilder.Append(DebugSupport._debugMessages[i][2]);
		stringBuilder.Append(": ");
		stringBuilder.Append(DebugSupport._debugMessages[i][0]);
		stringBuilder.Append("\n");
		return stringBuilder.ToString();
	}

	static void _initializeDebugMessages()
	{
		if (DebugSupport._debugMessages == null)
		{
			// Built once; rows start as "...", "-", "-" placeholders so painting and shifting
			// never meet a null cell.
			DebugSupport._debugMessages = new string[][]
			{
				new string[3],
				new string[3],
				new string[3],
				new string[3],
				new string[3]
			};
			int i = 0;
			while (i < DebugSupport._debugMessages.Length)
			{
				DebugSupport._debugMessages[i][0] = "...";
				DebugSupport._debugMessages[i][1] = "-";
				DebugSupport._debugMessages[i][2] = "-";
				i++;
			}
		}
	}

	private static readonly string _ASSERTION_FAILED_MSG = "Assertion failed";

	private static readonly string _EXCEPTION_OCCURRED_MSG = "Exception occurred";

	private const int DEBUG_CONSOLE_SIZE = 5;

	private static string[][] _debugMessages;

	private static int _currentMessageNumber = 0;

	private static bool _debugConsoleVisible = false;
}
