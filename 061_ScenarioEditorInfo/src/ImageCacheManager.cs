/*
 * Caches image file bytes in memory, keyed by path, and decodes a new Bitmap from those bytes on
 * each GetImage call. ImageDataCache records the last access in Environment.TickCount
 * milliseconds, and every GetData read refreshes it. After each new entry is added, FixedCacheSize
 * checks for more than 100 entries and, if so, drops those idle for over 300,000 ms.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using net.beltero.bsl.utils;

namespace ScenarioEditorInfo
{
    public class ImageCacheManager
    {
        private ConcurrentDictionary<String, ImageDataCache> imageCacheData = new ConcurrentDictionary<String, ImageDataCache>();
        private const int MAX_IMAGE_CACHE = 100;
        private const int MAX_IMAGE_CACHE_TIMEOUT = (300 * 1000);// 5min

        public Bitmap GetImage(String path)
        {
            ImageDataCache imageData;
            // An uncached path to a missing file leaves imageData null and returns null. A cached
            // entry is still served after its file is changed or deleted.
            if (!imageCacheData.TryGetValue(path, out imageData) && File.Exists(path) )
            {                
                imageData = new ImageDataCache(path, File.ReadAllBytes(path));
                imageCacheData.TryAdd(path, imageData);
                FixedCacheSize();
            }
            if (imageData == null)
                return null;

            using (var memStream = new MemoryStream(imageData.GetData()))
            {
                return new Bitmap(memStream);
            }
        }

        private void FixedCacheSize()
        {
            // Only entries idle past the timeout are removed, so the count can stay above 100
            // while every entry is recent. ConcurrentDictionary.Values returns a snapshot, so
            // removing entries inside the loop does not throw.
            if (imageCacheData.Count > MAX_IMAGE_CACHE)
            {
                try
                {
                    foreach (ImageDataCache value in imageCacheData.Values)
                    {
                        if (value.DoPurge(MAX_IMAGE_CACHE_TIMEOUT))
                        {
                            ImageDataCache removedCache;
                            imageCacheData.TryRemove(value.path, out removedCache);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Warning("Cache Clear Error :{0}", e);
                }
            }
        }
    }

    public class ImageDataCache
    {
        public String path;
        public byte[] data;
        public long hitTime;

        public ImageDataCache(String path, byte[] data)
        {
            this.path = path;
            this.data = data;
            hitTime = Environment.TickCount;
        }

        public byte[] GetData()
        {
            if (this.data != null)
            {
                SetAccess();
                return data;
            }
            return null;
        }

        public void SetAccess()
        {
            hitTime = Environment.TickCount;
        }

        public bool DoPurge(int duration)
        {
            // Example: a last hit at 1,000,000 ms with a duration of 300,000 is purged once
            // TickCount passes 1,300,000.
            if ((hitTime + duration) < Environment.TickCount) return true;
            return false;
        }
    }
}
