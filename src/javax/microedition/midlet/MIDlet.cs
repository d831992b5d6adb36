/*
 * Base application class that, on construction, loads a configuration resource of "name: value"
 * lines into a static table of up to 64 pairs. getAppProperty answers from that table, and
 * notifyDestroyed clears it. URLs are opened through the phone's web browser task.
 */
using System;
using System.IO;
using System.Text;

namespace javax.microedition.midlet
{
	public abstract class MIDlet
	{
		protected MIDlet()
		{
			MIDlet.readPropertyFileFromResourceInCfg(MIDlet.CFG_FILE_NAME);
		}

		public string getAppProperty(string key)
		{
			return MIDlet.getPropertyValueInCfg(key);
		}

		public void notifyDestroyed()
		{
			MIDlet.deinitializePropertiesInCfg();
			this.isDestroyed = true;
		}

		public bool platformRequest(string url)
		{
			// The browser task is shown and false is returned, whatever the URL.
			Microsoft.Phone.Tasks.WebBrowserTask webBrowserTask = new Microsoft.Phone.Tasks.WebBrowserTask();
			webBrowserTask.URL = url;
			webBrowserTask.Show();
			return false;
		}

		public abstract void destroyApp(bool unconditional);

		public abstract void pauseApp();

		public abstract void startApp();

		private static void initializePropertiesInCfg()
		{
			// The table is allocated once and reused. Only the count is reset, so earlier pairs
			// stay in memory but are no longer looked up.
			if (MIDlet.propertiesInCfg == null)
			{
				string[][] properties = new string[MIDlet.MAX_NUMBER_OF_PROPERTIES_IN_CFG][];
				for (int i = 0; i < properties.Length; i++)
				{
					properties[i] = new string[2];
				}
				MIDlet.propertiesInCfg = properties;
			}
			MIDlet.propertiesCountInCfg = 0;
		}

		private static void deinitializePropertiesInCfg()
		{
			if (MIDlet.propertiesInCfg != null)
			{
				for (int i = 0; i < MIDlet.MAX_NUMBER_OF_PROPERTIES_IN_CFG; i++)
				{
					MIDlet.propertiesInCfg[i][0] = null;
					MIDlet.propertiesInCfg[i][1] = null;
				}
				MIDlet.propertiesInCfg = null;
			}
		}

		public static bool readPropertyFileFromResourceInCfg(string resourceName)
		{
			MIDlet.initializePropertiesInCfg();
			Stream resourceStream = ResourceStreamSupport.getResourceStream(resourceName);
			// The whole resource is read into the shared ResourceSupport buffer, which must be at
			// least as long as the stream; only the bytes reported as read are decoded.
			int bytesRead = resourceStream.Read(ResourceSupport.resourceBuffer, 0, (int)resourceStream.Length);
			resourceStream.Close();
			UTF8Encoding utf8Encoding = new UTF8Encoding();
			string rawText = utf8Encoding.GetString(ResourceSupport.resourceBuffer, 0, bytesRead);
			string content = StringSupport.convertStringToUnicode(rawText);
			int length = content.Length;
			int count = 0;
			int lineStart = 0;
			bool lastLine = false;
			do
			{
				int lineEnd = content.IndexOf('\n', lineStart);
				if (lineEnd == -1)
				{
					lineEnd = length;
					lastLine = true;
				}
				string line = content.Substring(lineStart, MathFunctions.min(lineEnd - lineStart, length - lineStart));
				int lineLength = 0;
				if (line != null)
				{
					lineLength = line.Length;
					// Blank lines and lines starting with '!' are skipped, and lines without ':'
					// are ignored.
					if (!line.Equals(string.Empty) && line[0] != '!')
					{
						int separatorIndex = line.IndexOf(':');
						if (separatorIndex != -1)
						{
							string name = line.Substring(0, separatorIndex).Trim();
							// Splitting at the first colon keeps later colons in the value, so "a:
							// b:c" gives name "a" and value "b:c"; Trim also drops a trailing
							// '\r'.
							string value = line.Substring(separatorIndex + 1, lineLength - separatorIndex - 1).Trim();
							MIDlet.propertiesInCfg[count][0] = name;
							MIDlet.propertiesInCfg[count][1] = value;
							count++;
						}
					}
				}
				else
				{
					lastLine = true;
				}
				// Advancing past the line and its '\n' starts the next line.
				lineStart += lineLength + 1;
			}
			while (lineStart < length && !lastLine);
			// The count is the number of pairs read, so lookups check only the pairs from this file.
			MIDlet.propertiesCountInCfg = count;
			return true;
		}

		public static string getPropertyValueInCfg(string propertyName)
		{
			if (propertyName == null)
			{
				return null;
			}
			// Matching is exact and case-sensitive over the pairs read. With duplicate names the
			// first one wins, and a missing name gives null.
			for (int i = 0; i < MIDlet.propertiesCountInCfg; i++)
			{
				string name = MIDlet.propertiesInCfg[i][0];
				if (propertyName.Equals(name))
				{
					return MIDlet.propertiesInCfg[i][1];
				}
			}
			return null;
		}

		internal static readonly string CFG_FILE_NAME = "/" + Config.PROJECT_NAME + ".cfg";

		internal const int PROPERTY_NAME_INDEX = 0;

		internal const int PROPERTY_VALUE_INDEX = 1;

		internal const int MAX_NUMBER_OF_PROPERTIES_IN_CFG = 64;

		internal static string[][] propertiesInCfg;

		internal static int propertiesCountInCfg;

		public bool isDestroyed;
	}
}
