/// <summary>
/// Chooses extra resource groups for menu, level-intro, game and story loading, tracks whether the
/// menu has been loaded once, and frees game data on unload. It also keeps a table of up to 64
/// name-value pairs, filled by readPropertyFileFromResource and queried by getPropertyValue. Only
/// the first propertiesCount rows are live. A read reuses the rows allocated by
/// initializeProperties, and deinitializeProperties drops the table so that the next read allocates
/// it again.
/// </summary>
internal abstract class ResourceLoading : CustomResourceLoading {

	internal const int PROPERTY_NAME = 0;

	internal const int PROPERTY_VALUE = 1;

	internal const int MAX_NUMBER_OF_PROPERTIES = 64;

	internal static bool menuAlreadyLoadedOnce;

	internal static string[][] properties;

	internal static int propertiesCount;

	public byte[] loader_groupsForLoadMenu(byte[] groups) {
		// Group 10 is added only until hook_setMenuLoadedFirstTime sets the flag.
		if (!ResourceLoading.menuAlreadyLoadedOnce) {
			groups = ResourceSupport.combineGroups(groups, 10);
		}
		return groups;
    }

    public byte[] loader_groupsForLoadLevelIntro(byte[] groups) {
		// The group number shifts with the music index, so index 2 adds group 28.
		groups = ResourceSupport.combineGroups(groups, 26 + Game.getGameMusicIndex());
		return groups;
    }

    public byte[] loader_groupsForLoadGame(byte[] groups) {
		groups = ResourceSupport.combineGroups(groups, 26 + Game.getGameMusicIndex());
		return groups;
    }

    public byte[] loader_groupsForLoadStory(byte[] groups) {
		// Group 30 is added when hook_isLastDay is true, otherwise group 29.
		groups = ResourceSupport.combineGroups(groups, hook_isLastDay() ? 30 : 29);
		return groups;
    }

    public sealed override void hook_applicationUnloaded() {
		// The cantina is deleted only if one exists. The properties are then cleared, and a forced
		// collection with a wait for finalizers reclaims the released memory before unload
		// finishes.
		if (Game.cantina != null)
        {
			Game.cantina.deleteCantina();
        }
		
		deinitializeProperties();
		
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
    }

    public sealed override bool hook_wasMenuLoadedFirstTime() {
		return !ResourceLoading.menuAlreadyLoadedOnce;
    }

    public sealed override void hook_setMenuLoadedFirstTime() {
		ResourceLoading.menuAlreadyLoadedOnce = true;
    }

    private static void initializeProperties() {
		// Rows are allocated only on the first call or after deinitializeProperties. Later calls
		// keep the rows and only reset the count to 0.
		if (ResourceLoading.properties == null)
		{
			ResourceLoading.properties = new string[ResourceLoading.MAX_NUMBER_OF_PROPERTIES][];
			ResourceLoading.properties[0] = new string[2];
			ResourceLoading.properties[1] = new string[2];
			ResourceLoading.properties[2] = new string[2];
			ResourceLoading.properties[3] = new string[2];
			ResourceLoading.properties[4] = new string[2];
			ResourceLoading.properties[5] = new string[2];
			ResourceLoading.properties[6] = new string[2];
			ResourceLoading.properties[7] = new string[2];
			ResourceLoading.properties[8] = new string[2];
			ResourceLoading.properties[9] = new string[2];
			ResourceLoading.properties[10] = new string[2];
			ResourceLoading.properties[11] = new string[2];
			ResourceLoading.properties[12] = new string[2];
			ResourceLoading.properties[13] = new string[2];
			ResourceLoading.properties[14] = new string[2];
			ResourceLoading.properties[15] = new string[2];
			ResourceLoading.properties[16] = new string[2];
			ResourceLoading.properties[17] = new string[2];
			ResourceLoading.properties[18] = new string[2];
			ResourceLoading.properties[19] = new string[2];
			ResourceLoading.properties[20] = new string[2];
			ResourceLoading.properties[21] = new string[2];
			ResourceLoading.properties[22] = new string[2];
			ResourceLoading.properties[23] = new string[2];
			ResourceLoading.properties[24] = new string[2];
			ResourceLoading.properties[25] = new string[2];
			ResourceLoading.properties[26] = new string[2];
			ResourceLoading.properties[27] = new string[2];
			ResourceLoading.properties[28] = new string[2];
			ResourceLoading.properties[29] = new string[2];
			ResourceLoading.properties[30] = new string[2];
			ResourceLoading.properties[31] = new string[2];
			ResourceLoading.properties[32] = new string[2];
			ResourceLoading.properties[33] = new string[2];
			ResourceLoading.properties[34] = new string[2];
			ResourceLoading.properties[35] = new string[2];
			ResourceLoading.properties[36] = new string[2];
			ResourceLoading.properties[37] = new string[2];
			ResourceLoading.properties[38] = new string[2];
			ResourceLoading.properties[39] = new string[2];
			ResourceLoading.properties[40] = new string[2];
			ResourceLoading.properties[41] = new string[2];
			ResourceLoading.properties[42] = new string[2];
			ResourceLoading.properties[43] = new string[2];
			ResourceLoading.properties[44] = new string[2];
			ResourceLoading.properties[45] = new string[2];
			ResourceLoading.properties[46] = new string[2];
			ResourceLoading.properties[47] = new string[2];
			ResourceLoading.properties[48] = new string[2];
			ResourceLoading.properties[49] = new string[2];
			ResourceLoading.properties[50] = new string[2];
			ResourceLoading.properties[51] = new string[2];
			ResourceLoading.properties[52] = new string[2];
			ResourceLoading.properties[53] = new string[2];
			ResourceLoading.properties[54] = new string[2];
			ResourceLoading.properties[55] = new string[2];
			ResourceLoading.properties[56] = new string[2];
			ResourceLoading.properties[57] = new string[2];
			ResourceLoading.properties[58] = new string[2];
			ResourceLoading.properties[59] = new string[2];
			ResourceLoading.properties[60] = new string[2];
			ResourceLoading.properties[61] = new string[2];
			ResourceLoading.properties[62] = new string[2];
			ResourceLoading.properties[63] = new string[2];
		}
		ResourceLoading.propertiesCount = 0;
    }

    private static void deinitializeProperties() {
		if (ResourceLoading.properties != null)
		{
			// Every slot is nulled before the table reference is dropped.
			for (var index = 0; index < ResourceLoading.MAX_NUMBER_OF_PROPERTIES; index++)
			{
				ResourceLoading.properties[index][ResourceLoading.PROPERTY_NAME] = null;
				ResourceLoading.properties[index][ResourceLoading.PROPERTY_VALUE] = null;
			}
			ResourceLoading.properties = null;
		}
	}

    public static bool readPropertyFileFromResource(string resourceName) {
		ResourceLoading.initializeProperties();
		System.IO.Stream stream = null;
		try {
			stream = ResourceStreamSupport.getResourceStream(resourceName);
			
			// The whole resource is read with one Read call into the shared resourceBuffer, and
			// length is the byte count that call actually returned.
			var length = stream.Read(ResourceSupport.resourceBuffer, 0, (int)stream.Length);
			
			stream.Close();
			
			var utf8Encoder = new System.Text.UTF8Encoding();
			
			var resourceFileText = utf8Encoder.GetString(ResourceSupport.resourceBuffer, 0, length);
			var text = StringSupport.convertStringToUnicode(resourceFileText);
			
			var textLength = text.Length;
			var valueCount = 0;
			var offset = 0;
			var endOfLine = false;
			do {
				// Lines are split on '\n'. When no newline is left, the rest of the text is the
				// last line and the loop stops after it.
				var index = text.IndexOf('\n', offset);
				if (index == -1) {
					index = textLength;
					endOfLine = true;
				}
				// min keeps the substring length within the text when index was set to textLength.
				var line = text.Substring(offset, MathFunctions.min(index - offset, textLength - offset));
				var lineLength = 0;
				if (line != null) {
					lineLength = line.Length;
					// Empty lines and lines starting with '!' are skipped, as are lines with no
					// '='.
					if (!line.Equals(string.Empty) && line[0] != '!') {
						var equalsIndex = line.IndexOf('=');
						if (equalsIndex != -1) {
							// Only the first '=' splits the pair, and both sides are trimmed, so
							// 'a = b=c\r' gives the name 'a' and the value 'b=c'.
							var propertyName = line.Substring(0, equalsIndex).Trim();
							var propertyValue = line.Substring(equalsIndex + 1, lineLength - equalsIndex - 1).Trim();
							ResourceLoading.properties[valueCount][ResourceLoading.PROPERTY_NAME] = propertyName;
							ResourceLoading.properties[valueCount][ResourceLoading.PROPERTY_VALUE] = propertyValue;
							valueCount += 1;
						}
					}
					
				}
				else {
					endOfLine = true;
				}
				// Adding 1 steps past the newline. For 'a=1\nb=2', the first line ends at 3,
				// offset becomes 4, and the second line runs to the end.
				offset += lineLength + 1;
			} while (offset < textLength && !endOfLine);
			// The count is the number of pairs read, so lookups check only the pairs from this
			// file.
			ResourceLoading.propertiesCount = valueCount;
		}
		catch (System.IO.IOException) {
			// On an I/O failure the stream is closed if one was opened and false is returned.
			// propertiesCount stays 0 from initializeProperties, so lookups find nothing.
			if (stream != null) {
				try {
					stream.Close();
				}
				catch (System.IO.IOException) {
				}
			}
			return false;
		}
		return true;
    }

    public static string getPropertyValue(string propertyName) {
		string result = null;
		if (propertyName == null) {
			result = null;
		}
		else {
			// Linear scan of the live rows with ordinal matching. With duplicate names the
			// earliest pair wins, and a null or unknown name gives null.
			for (var index = 0; index < ResourceLoading.propertiesCount; index++) {
				var propValue = ResourceLoading.properties[index][ResourceLoading.PROPERTY_NAME];
				if (propertyName.Equals(propValue)) {
					result = ResourceLoading.properties[index][ResourceLoading.PROPERTY_VALUE];
					break;
				}
			}
		}
		return result;
    }
}
