// Stand-in for UnityEngine (the engine is not here): assets (Texture2D, Sprite, Material, Shader, Font, TextAsset,
// AudioClip) and AssetBundle.
//
// AssetBundle file format (a plain text file, one entry a line, blank lines and lines starting with '#' ignored):
//   * an ordinary bundle lists the names of the assets it holds, e.g. "GamePlaza_LoginPanel.prefab"; a prefab may
//     name child objects it holds after a colon, e.g. "Panel.prefab: Keys/1 Keys/2" (children the code walks by
//     index rather than finding them by name); "Badge/Text=0" also gives the Text there the text the art shows (a
//     number the code reads back, say); "-Panel" starts that child hidden (the art's inactive object); "+Tab" starts
//     the Toggle there on; "Icon@Framework.FramesPlayer,Framework" puts there a component of that type (an empty
//     path: on the prefab itself): the project's own script, which a placeholder never gets by itself, or an engine
//     one that the code looks up only later (a field a user types into first); a ToggleGroup put so takes the
//     Toggles of the children listed before it, as the art links them; a "!" among them: the
//     prefab holds no other child (Find of another name on it gives null, as for a child the code adds itself later);
//   * the manifest bundle (the one loaded with LoadAsset<AssetBundleManifest>) lists every bundle, one a line, as
//     "bundlename.bundle" or "bundlename.bundle: dep1.bundle dep2.bundle" (dependencies after a colon).
// LoadAsset gives a blank stand-in named after the asset, of the kind its extension tells (.prefab or none: a
// placeholder GameObject; .png/.jpg/.tga: Texture2D; .mp3/.ogg/.wav: AudioClip; .mat: Material; .fontsettings/.ttf:
// Font; .txt/.json/.xml/.csv/.bytes: TextAsset). A TextAsset holds the real content of the file of that name beside
// the bundle file when there is one (else it is empty). Asking for an asset the bundle does not list gives the
// same blank stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14,
        ETC_RGB4 = 34, ETC2_RGBA8 = 47
    }

    public enum SpriteMeshType
    {
        FullRect = 0,
        Tight = 1
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        Color[] m_arrPixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }

        public TextureFormat format { get; private set; }

        Color[] Pixels
        {
            get
            {
                if (m_arrPixels == null || m_arrPixels.Length != width * height)
                {
                    m_arrPixels = new Color[Math.Max(0, width * height)];
                }
                return m_arrPixels;
            }
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                Pixels[y * width + x] = color;
            }
        }

        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return width > 0 && height > 0 ? Pixels[y * width + x] : Color.clear;
        }

        /// <summary>
        /// Reads the single pixel at (int)(u * width), (int)(v * height) and does no blending of
        /// neighbours as Unity's bilinear sampling does; on a 64-wide texture u = 0.5 reads column
        /// 32, and u = 1 gives 64, which GetPixel clamps to 63.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * width), (int)(v * height));
        /// <summary>
        /// Copies nothing, unlike Unity, which reads the active render target into the texture, so
        /// the pixels keep what they held.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }

        /// <summary>Writes the pixels as an 8-bit RGBA PNG.</summary>
        internal byte[] ToPNG()
        {
            MemoryStream msRaw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(msRaw, CompressionLevel.Fastest, true))
            {
                for (int y = height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = Pixels[y * width + x];
                        z.Write(new[] { c.r, c.g, c.b, c.a }, 0, 4);
                    }
                }
            }
            MemoryStream ms = new MemoryStream();
            ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] arrHeader = new byte[13];
            WriteBE(arrHeader, 0, width);
            WriteBE(arrHeader, 4, height);
            arrHeader[8] = 8;
            arrHeader[9] = 6;
            WriteChunk(ms, "IHDR", arrHeader);
            WriteChunk(ms, "IDAT", msRaw.ToArray());
            WriteChunk(ms, "IEND", new byte[0]);
            return ms.ToArray();
        }

        /// <summary>Takes the size of a PNG or JPEG; the pixels stay blank (nothing decodes images here).</summary>
        internal bool FromImage(byte[] data)
        {
            if (data == null || data.Length < 24)
            {
                return false;
            }
            if (data[0] == 137 && data[1] == 80)
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            for (int i = 2; data[0] == 0xFF && data[1] == 0xD8 && i + 9 < data.Length; i++)
            {
                if (data[i] == 0xFF && (data[i + 1] == 0xC0 || data[i + 1] == 0xC2))
                {
                    height = (data[i + 5] << 8) | data[i + 6];
                    width = (data[i + 7] << 8) | data[i + 8];
                    return true;
                }
            }
            return false;
        }

        static void WriteBE(byte[] arr, int nOffset, int nValue)
        {
            arr[nOffset] = (byte)(nValue >> 24);
            arr[nOffset + 1] = (byte)(nValue >> 16);
            arr[nOffset + 2] = (byte)(nValue >> 8);
            arr[nOffset + 3] = (byte)nValue;
        }

        static void WriteChunk(Stream s, string strType, byte[] arrData)
        {
            byte[] arrLen = new byte[4];
            WriteBE(arrLen, 0, arrData.Length);
            s.Write(arrLen, 0, 4);
            byte[] arrBody = new byte[4 + arrData.Length];
            Encoding.ASCII.GetBytes(strType).CopyTo(arrBody, 0);
            arrData.CopyTo(arrBody, 4);
            s.Write(arrBody, 0, arrBody.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in arrBody)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            byte[] arrCrc = new byte[4];
            WriteBE(arrCrc, 0, (int)~crc);
            s.Write(arrCrc, 0, 4);
        }
    }

    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex) => tex.ToPNG();
        public static bool LoadImage(this Texture2D tex, byte[] data) => tex.FromImage(data);
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Vector4 border { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, default(Vector4));
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, default(Vector4));
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) => Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, default(Vector4));

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite
            {
                texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, border = border,
                name = texture != null ? texture.name : ""
            };
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always gives a new shader with that name, whereas Unity gives null for a name it cannot
        /// find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_dictProps = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            CopyPropertiesFromMaterial(source);
        }

        internal Material() { }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        T Get<T>(string name, T defaultValue) => m_dictProps.TryGetValue(name, out object value) && value is T t ? t : defaultValue;
        public void SetTexture(string name, Texture value) { m_dictProps[name] = value; }
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void SetColor(string name, Color value) { m_dictProps[name] = value; }
        public Color GetColor(string name) => Get(name, Color.white);
        public void SetFloat(string name, float value) { m_dictProps[name] = value; }
        public float GetFloat(string name) => Get(name, 0f);

        public void CopyPropertiesFromMaterial(Material mat)
        {
            foreach (KeyValuePair<string, object> kv in mat.m_dictProps)
            {
                m_dictProps[kv.Key] = kv.Value;
            }
        }
    }

    public sealed class Font : Object
    {
        public Font() { }

        public Font(string name)
        {
            this.name = name;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_arrBytes;
        public TextAsset() : this("") { }

        public TextAsset(string text)
        {
            m_arrBytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_arrBytes = bytes;
        }

        public string text
        {
            get
            {
                int nSkip = m_arrBytes.Length >= 3 && m_arrBytes[0] == 0xEF && m_arrBytes[1] == 0xBB && m_arrBytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_arrBytes, nSkip, m_arrBytes.Length - nSkip);
            }
        }

        public byte[] bytes => m_arrBytes;
        public override string ToString() => text;
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        float[] m_arrData;
        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_arrData = new float[Math.Max(0, lengthSamples * channels)] };
        /// <summary>
        /// The callback is dropped and never called, unlike Unity, which calls it to fill the
        /// clip's samples, so the clip stays silent.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback) => Create(name, lengthSamples, channels, frequency, stream);

        public bool SetData(float[] data, int offsetSamples)
        {
            m_arrData = m_arrData ?? new float[0];
            int n = Math.Max(0, Math.Min(data.Length, m_arrData.Length - offsetSamples * channels));
            Array.Copy(data, 0, m_arrData, offsetSamples * channels, n);
            return true;
        }

        public bool GetData(float[] data, int offsetSamples)
        {
            m_arrData = m_arrData ?? new float[0];
            int n = Math.Max(0, Math.Min(data.Length, m_arrData.Length - offsetSamples * channels));
            Array.Copy(m_arrData, offsetSamples * channels, data, 0, n);
            return true;
        }
    }

    public class AssetBundle : Object
    {
        static readonly HashSet<string> s_setLoaded = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> m_listNames = new List<string>();
        readonly Dictionary<string, Object> m_dictAssets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        string m_strPath;
        string m_strDir;

        static AssetBundle FromText(string strText, string strPath)
        {
            // Only bundles read from a file are checked for a second load: those from
            // LoadFromMemory have no path, are never recorded and read their TextAssets from
            // streamingAssetsPath, whereas Unity refuses a second copy of a loaded bundle however
            // it was loaded.
            if (strPath != null && !s_setLoaded.Add(Path.GetFullPath(strPath)))
            {
                Debug.LogError("The AssetBundle '" + strPath + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle pcAB = new AssetBundle { m_strPath = strPath == null ? null : Path.GetFullPath(strPath) };
            pcAB.m_strDir = strPath == null ? Application.streamingAssetsPath : Path.GetDirectoryName(pcAB.m_strPath);
            pcAB.name = strPath == null ? "" : Path.GetFileName(strPath);
            foreach (string strLine in strText.Replace("\r", "").Split('\n'))
            {
                string s = strLine.Trim();
                if (s.Length > 0 && !s.StartsWith("#"))
                {
                    pcAB.m_listNames.Add(s);
                }
            }
            return pcAB;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return FromText(File.ReadAllText(path), path);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest(LoadFromFile(path));
        public static AssetBundle LoadFromMemory(byte[] binary) => FromText(Encoding.UTF8.GetString(binary ?? new byte[0]), null);
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) => new AssetBundleCreateRequest(LoadFromMemory(binary));
        public bool Contains(string name) => m_listNames.Exists(n => string.Equals(n.Split(':')[0].Trim(), name, StringComparison.OrdinalIgnoreCase));
        /// <summary>
        /// Gives the lines as written, including any child list after a colon, not the lower-case
        /// project paths Unity gives.
        /// </summary>
        public string[] GetAllAssetNames() => m_listNames.ToArray();
        public Object LoadAsset(string name) => LoadAsset(name, null);
        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;

        public Object LoadAsset(string name, Type type)
        {
            string strKey = name + "|" + type;
            if (!m_dictAssets.TryGetValue(strKey, out Object pcAsset) || pcAsset == null)
            {
                if (type == typeof(AssetBundleManifest))
                {
                    pcAsset = new AssetBundleManifest(m_listNames);
                }
                else if (type == typeof(TextAsset) || (type == null && KindOf(name) == typeof(TextAsset)))
                {
                    string strFile = Path.Combine(m_strDir, name);
                    pcAsset = new TextAsset(File.Exists(strFile) ? File.ReadAllBytes(strFile) : new byte[0]);
                }
                else
                {
                    pcAsset = MakeBlankAsset(name, type ?? KindOf(name));
                    string strLine = m_listNames.Find(n => n.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase));
                    if (strLine != null && pcAsset is GameObject pcGO)
                    {
                        foreach (string strPath in strLine.Substring(name.Length + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (strPath == "!")
                            {
                                pcGO.isPlaceholder = false;
                                continue;
                            }
                            string[] arrPathText = strPath.TrimStart('-', '+').Split('=');
                            string[] arrPathType = arrPathText[0].Split('@');
                            Transform pcChild = pcGO.transform.Find(arrPathType[0]);
                            if (arrPathType.Length > 1 && pcChild.gameObject.AddComponent(Type.GetType(arrPathType[1], true)) is UI.ToggleGroup pcGroup)
                            {
                                foreach (Transform pcToggle in pcChild)
                                {
                                    pcToggle.GetComponent<UI.Toggle>().group = pcGroup;
                                }
                            }
                            if (arrPathText.Length > 1)
                            {
                                pcChild.GetComponent<UI.Text>().text = arrPathText[1];
                            }
                            if (strPath[0] == '-')
                            {
                                pcChild.gameObject.SetActive(false);
                            }
                            else if (strPath[0] == '+')
                            {
                                pcChild.GetComponent<UI.Toggle>().isOn = true;
                            }
                        }
                    }
                }
                pcAsset.name = Path.GetFileNameWithoutExtension(name);
                m_dictAssets[strKey] = pcAsset;
            }
            return pcAsset;
        }

        public Object[] LoadAllAssets() => m_listNames.ConvertAll(n => LoadAsset(n)).ToArray();

        public T[] LoadAllAssets<T>() where T : Object
        {
            List<T> list = new List<T>();
            foreach (string strName in m_listNames)
            {
                if (KindOf(strName) == typeof(T) || typeof(T) == typeof(Object))
                {
                    list.Add(LoadAsset<T>(strName));
                }
            }
            return list.ToArray();
        }

        /// <summary>Every bundle counts as unloaded (they can be loaded again); the bundle objects themselves are not tracked.</summary>
        public static void UnloadAllAssetBundles(bool unloadAllObjects) => s_setLoaded.Clear();

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_strPath != null)
            {
                s_setLoaded.Remove(m_strPath);
            }
            if (unloadAllLoadedObjects)
            {
                foreach (Object pcAsset in m_dictAssets.Values)
                {
                    EngineLoop.DestroyNow(pcAsset);
                }
            }
            m_bDestroyed = true;
        }

        static Type KindOf(string name)
        {
            switch (Path.GetExtension(name).ToLowerInvariant())
            {
                case "":
                case ".prefab":
                    return typeof(GameObject);
                case ".png":
                case ".jpg":
                case ".tga":
                    return typeof(Texture2D);
                case ".mp3":
                case ".ogg":
                case ".wav":
                    return typeof(AudioClip);
                case ".mat":
                    return typeof(Material);
                case ".fontsettings":
                case ".ttf":
                    return typeof(Font);
                case ".txt":
                case ".json":
                case ".xml":
                case ".csv":
                case ".bytes":
                    return typeof(TextAsset);
                default:
                    return typeof(Object);
            }
        }

        /// <summary>A blank asset of the asked kind; a GameObject is a placeholder prefab (not in the scene).</summary>
        internal static Object MakeBlankAsset(string name, Type type)
        {
            string strName = Path.GetFileNameWithoutExtension(name);
            if (type == typeof(GameObject) || type == typeof(Object) && KindOf(name) == typeof(GameObject))
            {
                GameObject pcGO = GameObject.CreatePlaceholder(strName);
                pcGO.m_bAsset = true;
                EngineLoop.s_listRoots.Remove(pcGO);
                return pcGO;
            }
            if (type == typeof(Texture2D) || type == typeof(Texture))
            {
                // A texture or sprite that is not there comes back as a blank 64 by 64 one, and a
                // clip as 44100 samples at 44100 Hz, so its length is 1 second, where Unity would
                // give null.
                return new Texture2D(64, 64) { name = strName };
            }
            if (type == typeof(Sprite))
            {
                return Sprite.Create(new Texture2D(64, 64) { name = strName }, new Rect(0f, 0f, 64f, 64f), new Vector2(0.5f, 0.5f));
            }
            if (type == typeof(AudioClip))
            {
                return AudioClip.Create(strName, 44100, 1, 44100, false);
            }
            if (type == typeof(Material))
            {
                return new Material();
            }
            if (type == typeof(TextAsset))
            {
                return new TextAsset();
            }
            if (type != null && typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Component).IsAssignableFrom(type)
                && type.GetConstructor(Type.EmptyTypes) != null)
            {
                return (Object)Activator.CreateInstance(type);
            }
            return type == null || type == typeof(Object) ? new Object() : null;
        }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> m_dictDeps = new Dictionary<string, string[]>();

        internal AssetBundleManifest(List<string> listLines)
        {
            foreach (string strLine in listLines)
            {
                int nColon = strLine.IndexOf(':');
                string strName = (nColon < 0 ? strLine : strLine.Substring(0, nColon)).Trim();
                string[] arrDeps = nColon < 0 ? new string[0] :
                    strLine.Substring(nColon + 1).Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                m_dictDeps[strName] = arrDeps;
            }
        }

        public string[] GetAllAssetBundles() => new List<string>(m_dictDeps.Keys).ToArray();
        public string[] GetDirectDependencies(string assetBundleName) => m_dictDeps.TryGetValue(assetBundleName, out string[] arr) ? (string[])arr.Clone() : new string[0];

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> list = new List<string>();
            Stack<string> stack = new Stack<string>(GetDirectDependencies(assetBundleName));
            while (stack.Count > 0)
            {
                string s = stack.Pop();
                if (!list.Contains(s) && s != assetBundleName)
                {
                    list.Add(s);
                    foreach (string d in GetDirectDependencies(s))
                    {
                        stack.Push(d);
                    }
                }
            }
            return list.ToArray();
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundleCreateRequest(AssetBundle pcBundle)
        {
            assetBundle = pcBundle;
            // The request is already complete when it is made, with the bundle (or null) set,
            // whereas Unity finishes the load on a later frame.
            Complete();
        }

        public AssetBundle assetBundle { get; private set; }
    }
}
