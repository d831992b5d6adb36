/*
 * Loads resource groups incrementally over repeated ticks. tickLoadingWithAdditionalOutfits waits
 * for sounds, merges the request into the groups already loaded and calls _tickLoaderImpl. That
 * method moves from STARTED to CUSTOM_RESOURCES_PREPARED to PREPARED: it first loads database
 * tables and counts custom resources, then prepares outfit, sound and string loading, then loads
 * resources in a fixed priority order until all are done and a minimum time has passed. Groups are
 * 4-byte bitmasks compared and merged with bitwise AND and OR, and raw resource files are read
 * into the shared resourceBuffer.
 */
using System;
using System.IO;

/**
 * Utility class for all resource loading from database (e.g. string, image, sound, animations, fonts)
 */

internal abstract class ResourceSupport : LayoutSupport
{
    internal const int _FIELD_RESOURCE_GROUPS = 0;

    /// <summary>
    /// Used as the music stop argument, as the wait for playing sounds, and as the shortest total
    /// duration of a load.
    /// </summary>
    private const int _MIN_TOTAL_RESOURCE_LOAD_TIME = 1000;
    private const int _SLEEP_TIME_AFTER_UNLOADING = 1000;

    /// <summary>
    /// NOT_ACTIVE moves to STARTED in tickLoadingWithAdditionalOutfits; _tickLoaderImpl advances to
    /// 2 and then 3, and completion returns the state to NOT_ACTIVE.
    /// </summary>
    private const int _RESOURCE_LOADING_NOT_ACTIVE = 0;
    private const int _RESOURCE_LOADING_STARTED = 1;
    private const int _CUSTOM_RESOURCES_PREPARED = 2;
    private const int _RESOURCE_LOADING_PREPARED = 3;
    private static int _resourceLoadingState = _RESOURCE_LOADING_NOT_ACTIVE;

    private static bool _shouldCallStopSoundBeforeResourceLoading = true;
    /// <summary>
    /// Shared destination for both loadResourceToResourceBuffer overloads; each load overwrites it
    /// from offset 0, and the returned count tells how many bytes are valid.
    /// </summary>
    public static byte[] resourceBuffer = new byte[1793070];

    internal static int _progressStepCount = 0;
    internal static int _progressCurrentStep = 0;

    internal static Stream _resourceStream;
    internal static BinaryReader _resourceReader;

    internal static int _resourceGroupsToLoadOld = 0;
    internal static byte[] _resourceGroupsToLoadLoader = null;
    /// <summary>
    /// Accumulates every merged request through combineGroups, so later loads include groups
    /// requested earlier.
    /// </summary>
    private static byte[] loadedResourceGroups = new byte[] { 0x00, 0x00, 0x00, 0x00 };

    internal static int _oldStrings = 0;
    internal static byte[] _oldLoaderStrings = null;
    /// <summary>
    /// Exact copy of the latest request before merging; it decides which custom resources apply.
    /// </summary>
    internal static byte[] _originalGroupsToBeLoaded;
    internal static int _nextResourceToLoad = 0;
    internal static int _alreadySkippedBytes = 0;
    internal static int[] _additionalOutfitsToLoad = null;

    /// <summary>
    /// Set by _prepareCustomResourceLoading and decremented on each finished custom resource; the
    /// iterator keeps the scan position between ticks.
    /// </summary>
    private static int _customResourcesToLoadCount = 0;
    private static int _customResourceIterator = 0;
    internal static bool saveFailed;
    private static bool _forceCustomResourceReload;

    internal static bool _stringsLoaded = false;
    private static bool _outfitsLoaded = false;
    private static bool _soundsLoaded = false;
    private static bool _customResourcesLoaded = false;
    private static bool _highPriorityCustomResourcesLoaded = false;

    private static long _groupsLoadStartTime;

    private static bool _loadingThreadStarted;
    private static bool _loadingThreadDone;
    private static byte[] _loadingThreadResourceGroupsToLoad;
    private static int[] _loadingThreadAdditionalOutfits;

    public static int getProgressStepCount()
    {
        return _progressStepCount;
    }

    public static int getProgressCurrentStep()
    {
        return _progressCurrentStep;
    }

    internal static bool _tickLoader(byte[] groups, int[] additionalOutfitIds)
    {
        return _tickLoader(groups, additionalOutfitIds, false);
    }

    internal static bool _tickLoader(byte[] groups, int[] additionalOutfitIds, bool forceTicker)
    {
        // Always runs with useDelays true, so each call keeps loading until one tick interval has
        // passed.
        return _tickLoaderImpl(groups, additionalOutfitIds, true);
    }

    public static bool isResourceGroupInMemory(int resourceGroup, bool original)
    {
        if (original == true)
        {
            // With original true, the check uses the unmerged request; otherwise it uses the
            // groups currently being loaded.
            return haveSameGroups(resourceGroup, _originalGroupsToBeLoaded);
        }
        else
        {
            return haveSameGroups(resourceGroup, getResourceGroups());
        }
    }

    public static void forceCustomResourceReload()
    {
        _forceCustomResourceReload = true;
    }

    internal static bool tickLoadingWithAdditionalOutfits(byte[] groups, int[] additionalOutfits)
    {
        return tickLoadingWithAdditionalOutfits(groups, additionalOutfits, false);
    }

    internal static bool tickLoadingWithAdditionalOutfits(byte[] groups, int[] additionalOutfits, bool forceTicker)
    {
        if (_resourceLoadingState == _RESOURCE_LOADING_NOT_ACTIVE)
        {
            // The first call of a load stops music and starts progress at 0 of 1 until real step
            // counts are known.
            SoundSupport.stopMusic(_MIN_TOTAL_RESOURCE_LOAD_TIME);
            _progressStepCount = 1;
            _progressCurrentStep = 0;
            _resourceLoadingState = _RESOURCE_LOADING_STARTED;
        }

        // While a sound is playing during the first 1000 ms of the state, the tick returns false.
        if (NimbusRoot.Instance._isAnySoundPlaying() && StateMachineSupport.getCurrentStateTimePassed() < _MIN_TOTAL_RESOURCE_LOAD_TIME)
        {
            return false;
        }

        // Stops all sounds once per load; the flag is re-armed when the load completes.
        if (_shouldCallStopSoundBeforeResourceLoading)
        {
            SoundSupport.stopAllSounds();
            _shouldCallStopSoundBeforeResourceLoading = false;
        }

        _originalGroupsToBeLoaded = new byte[groups.Length];
        for (int i = 0; i < groups.Length; i++)
        {
            _originalGroupsToBeLoaded[i] = groups[i];
        }

        // A request sharing no bit with database group 5 is ORed into the accumulated mask and
        // replaced by it. With {0x01,0,0,0} loaded and {0x02,0,0,0} requested, {0x03,0,0,0} is
        // loaded; a request overlapping group 5 is used alone.
        if (!haveSameGroups(5, groups))
        {
            combineGroups(loadedResourceGroups, groups);
            groups = loadedResourceGroups;
        }

        if (_tickLoader(groups, additionalOutfits, forceTicker))
        {
            _resourceLoadingState = _RESOURCE_LOADING_NOT_ACTIVE;
            _shouldCallStopSoundBeforeResourceLoading = true;
            if (saveFailed)
            {
                // Fires trigger 78 if saveFailed is set and 77 otherwise, then clears saveFailed
                // for the next load.
                StateMachineSupport.trigger(78);
            }
            else
            {
                StateMachineSupport.trigger(77);
            }
            saveFailed = false;
            return true;
        }
        return false;
    }

    internal static bool _isResourceLoadingActive()
    {
        return !(_resourceLoadingState == _RESOURCE_LOADING_NOT_ACTIVE);
    }

    internal static byte[] getResourceGroups()
    {
        return _resourceGroupsToLoadLoader;
    }

    internal static int loadResourceToResourceBuffer(String resourceFile)
    {
        var bytes = 0;
        if (bytes == 0)
        {
            var s = ResourceStreamSupport.getResourceStream(resourceFile);
            // Reads the whole file in a single Read starting at buffer offset 0 and returns the
            // number of bytes read.
            bytes = s.Read(resourceBuffer,0, (int)s.Length);
            s.Close();
            _putToCache(resourceFile, bytes);
        }
        return bytes;
    }

    internal static int loadResourceToResourceBuffer(String resourceFile, int resourceNum, bool skipHeader)
    {
        var bytes = 0;
        if (bytes == 0)
        {
            var s = ResourceStreamSupport.getResourceStream(resourceFile);
            var reader = new BinaryReader(s);
            if (skipHeader)
            {
                skipBytes(reader, 3);
            }

            // Records are each prefixed with a byte-swapped 16-bit length. With lengths 4, 6 and 0
            // and resourceNum 1, record 0 is skipped and 6 bytes are read; asking for resource 5
            // hits the zero length first and returns 0.
            var size = readUnsignedShort(reader);
            bytes = size;

            for (var i = 0; size > 0; i++)
            {
                if (i == resourceNum)
                {
                    reader.Read(resourceBuffer, 0, size);
                    break;
                }

                skipBytes(reader, size);
                size = readUnsignedShort(reader);
                bytes = size;
            }

            reader.Close();
            s.Close();
        }

        return bytes;
    }

    public sealed override void runThread_ResourceLoader()
    {
    }

    internal static int _readFully(Stream inStream, byte[] buffer, int offset, int maxBytes)
    {
        inStream.Read(buffer, offset, maxBytes);
        return maxBytes;
    }

    /// <summary>
    /// True when any of the four bytes shares a set bit with the database group mask; a null groups
    /// array gives false.
    /// </summary>
    public static bool haveSameGroups(int dbGroup, byte[] groups)
    {
        if (groups == null)
        {
            return false;
        }

        var group = DatabaseSupport.readResourceGroupFromDatabase(dbGroup);
        for (int i = 0; i < 4; i++)
        {
            if ((group[i] &= groups[i]) != 0)
            {
                return true;
            }
        }

        return false;
    }

    public static bool haveSameGroups(int dbGroup, int groups)
    {
        return false;
    }

    public static bool hasGroupsToLoad(int dbGroup)
    {
        return haveSameGroups(dbGroup, _resourceGroupsToLoadLoader);
    }

    public static byte[] combineGroups(byte[] resultGroup, int groupToAdd)
    {
        return combineGroups(resultGroup, DatabaseSupport.readResourceGroupFromDatabase(groupToAdd));
    }

    /// <summary>
    /// ORs in place and returns the same array, so the caller's array changes; both arrays need at
    /// least four bytes.
    /// </summary>
    public static byte[] combineGroups(byte[] resultGroup, byte[] groupToAdd)
    {
        for (int i = 0; i < 4; i++)
        {
            resultGroup[i] |= groupToAdd[i];
        }
        return resultGroup;
    }

    private static bool _tickLoaderImpl(byte[] groups, int[] additionalOutfits, bool useDelays)
    {
        // Database group 2 is always added in place, so a merged mask such as loadedResourceGroups
        // keeps it afterwards.
        groups = combineGroups(groups, 2);

        // Every phase pauses while any sound plays.
        if (NimbusRoot.Instance._isAnySoundPlaying())
        {
            return false;
        }

        var currentTime = Clock.getCurrentTime();

        if (_resourceLoadingState == _RESOURCE_LOADING_STARTED) // 1
        {
            // The start time anchors both the progress catch-up and the 1000 ms minimum load time.
            _groupsLoadStartTime = currentTime;

            DatabaseSupport._loadDatabaseTables(groups);

            _prepareCustomResourceLoading();

            _customResourcesLoaded = _customResourcesToLoadCount == 0;
            _highPriorityCustomResourcesLoaded = _customResourcesLoaded;
            if (!_customResourcesLoaded)
            {
                _progressStepCount = _customResourcesToLoadCount;
            }

            _resourceLoadingState = _CUSTOM_RESOURCES_PREPARED;

            return false;
        }
        else if (_resourceLoadingState == _CUSTOM_RESOURCES_PREPARED) // 2
        {
            // The outfit array is reused when the length matches, reallocated otherwise, and
            // cleared when no outfits are given.
            _resourceGroupsToLoadLoader = groups;
            if (additionalOutfits != null)
            {
                if (_additionalOutfitsToLoad == null || _additionalOutfitsToLoad.Length != additionalOutfits.Length)
                {
                    _additionalOutfitsToLoad = new int[additionalOutfits.Length];
                }

                Array.Copy(additionalOutfits, 0, _additionalOutfitsToLoad, 0, additionalOutfits.Length);
            }
            else
            {
                _additionalOutfitsToLoad = null;
            }

            // With no custom resources, the placeholder step is dropped. Outfit, sound and string
            // steps then add up, for example 3 + 2 + 5 = 10, and a total of 0 becomes 100 so
            // progress has a range.
            if (_customResourcesLoaded)
            {
                _progressStepCount = 0;
            }
            var newOutfitStepCount = OutfitSupport._prepareOutfitResourceLoading();
            var extraOutfitSteps = 0;
            _outfitsLoaded = newOutfitStepCount == 0;
            newOutfitStepCount += extraOutfitSteps;

            var newSoundCount = SoundSupport._prepareSoundResourceLoading();
            _soundsLoaded = newSoundCount == 0;
            var newStringCount = StringSupport._prepareStringResourceLoading();
            _stringsLoaded = newStringCount == 0;
            _progressStepCount += newOutfitStepCount + newSoundCount + newStringCount;
            if (_progressStepCount == 0)
            {
                _progressStepCount = 100;
            }

            _resourceLoadingState = _RESOURCE_LOADING_PREPARED;

            return false;
        }
        else
        {
            if (_stringsLoaded && _outfitsLoaded && _soundsLoaded && _customResourcesLoaded)
            {
                if (_progressCurrentStep < _progressStepCount)
                {
                    // Adds the whole elapsed time / 10 on each tick, not the change since the last
                    // tick. With 10 steps, a tick 300 ms after start jumps to 30; later ticks wait
                    // until 1000 ms have passed and then report completion.
                    _progressCurrentStep += (int)((currentTime - _groupsLoadStartTime) / 10);
                    return false;
                }
                else if (currentTime - _groupsLoadStartTime < _MIN_TOTAL_RESOURCE_LOAD_TIME)
                {
                    return false;
                }

                return true;
            }

            int tickInterval = NimbusRoot.tickInterval;
            // Loads repeatedly until one tick interval has passed since this tick began; finishing
            // is reported on a later tick once every loaded flag is set.
            do
            {
                if (!_loadNextResource())
                {
                    return false;
                }
            } while (useDelays && Clock.getCurrentTime() - currentTime < tickInterval);
        }

        return false;
    }

    private static bool _loadNextResource()
    {
        // Order is high-priority custom resources, outfits, sounds, strings, then low-priority
        // custom resources; each call advances only the first unfinished category.
        if (!_highPriorityCustomResourcesLoaded)
        {
            _highPriorityCustomResourcesLoaded = _loadNextCustomResource(true);

            // If the high-priority pass has used up every counted custom resource, the
            // low-priority pass is skipped.
            if (_customResourcesToLoadCount == 0)
            {
                _customResourcesLoaded = true;
            }

            return true;
        }

        if (!_outfitsLoaded)
        {
            _outfitsLoaded = OutfitSupport._loadNextImage();
            return true;
        }
        else if (!_soundsLoaded)
        {
            SoundSupport._openSoundDataStreamIfNeeded();
            _soundsLoaded = SoundSupport._loadNextSound();
            return true;
        }
        else if (!_stringsLoaded)
        {
            StringSupport._openStringDataStreamIfNeeded();
            _stringsLoaded = StringSupport._loadNextString();
            return true;
        }
        else if (!_customResourcesLoaded)
        {
            _customResourcesLoaded = _loadNextCustomResource(false);

            return true;
        }

        return false;
    }

    private static void _prepareCustomResourceLoading()
    {
        for (int i = CustomResourceType.CUSTOM_RESOURCE_TYPE_BACKGROUND; i < CustomResourceType.CUSTOM_RESOURCE_TYPE_END; i++)
        {
            // Every custom type is unloaded, but only those overlapping the original request are
            // counted for loading.
            NimbusRoot.Instance._unloadCustomResource(i);
            if (haveSameGroups(DatabaseSupport.readDatabase(CTables.CUSTOM_RESOURCE_GROUPS, i, _FIELD_RESOURCE_GROUPS), _originalGroupsToBeLoaded))
            {
                _customResourcesToLoadCount++;
            }
        }
    }

    private static bool _loadNextCustomResource(bool highPriority)
    {
        int typeIndex;
        // Scanning resumes at the saved type and continues past types whose loader is not yet
        // done, stopping at the first that finishes.
        for (typeIndex = _customResourceIterator; typeIndex < CustomResourceType.CUSTOM_RESOURCE_TYPE_END; typeIndex++)
        {
            _customResourceIterator = typeIndex;
            if (_shouldLoadCustomResource(typeIndex))
            {
                bool alreadyDone = false;
                if (highPriority)
                {
                    alreadyDone = NimbusRoot.Instance._loadHighPriorityCustomResource(typeIndex);
                }
                else
                {
                    alreadyDone = NimbusRoot.Instance._loadLowPriorityCustomResource(typeIndex);
                }
                // A forced reload stops the scan with the iterator left on this type, so it is
                // tried again on the next call.
                if (_forceCustomResourceReload)
                {
                    _forceCustomResourceReload = false;
                    break;
                }
                if (alreadyDone)
                {
                    _progressCurrentStep++;
                    _customResourceIterator++;
                    _customResourcesToLoadCount--;
                    break;
                }
            }
        }

        bool noMoreResourceToLoad;
        // The high-priority pass ends once the iterator reaches the last type index; the
        // low-priority pass ends only when the count reaches 0. Either way, the iterator rewinds
        // to 0 for the next pass.
        if (highPriority && _customResourceIterator >= (CustomResourceType.CUSTOM_RESOURCE_TYPE_END - 1))
        {
            noMoreResourceToLoad = true;
        }
        else
        {
            noMoreResourceToLoad = _customResourcesToLoadCount == 0;
        }

        if (noMoreResourceToLoad)
        {
            _customResourceIterator = 0;
        }


        return noMoreResourceToLoad;
    }

    private static bool _shouldLoadCustomResource(int x)
    {
        return haveSameGroups(DatabaseSupport.readDatabase(CTables.CUSTOM_RESOURCE_GROUPS, x, _FIELD_RESOURCE_GROUPS), _originalGroupsToBeLoaded);
    }

    static int _fetchFromCache(String resourceName)
    {
        return 0;
    }

    static void _putToCache(String resourceName, int bytes)
    {
    }

    public static void setShouldCallStopSoundBeforeResourceLoading(bool should)
    {
        _shouldCallStopSoundBeforeResourceLoading = should;
    }

    public static void skipBytes(BinaryReader reader, int count)
    {
        for (int i = 0; i < count; i++)
        {
            // BinaryReader.ReadByte throws EndOfStreamException if the stream ends first.
            reader.ReadByte();
        }
    }

    public static int readUnsignedShort(BinaryReader reader)
    {
        var u = reader.ReadUInt16();
        // BinaryReader reads little-endian, so the bytes are swapped to get a big-endian value:
        // bytes 0x01 0x02 read as 0x0201 and become 0x0102 = 258.
        return ((u >> 8) | (((u & 0xFF) << 8)));
    }
}
