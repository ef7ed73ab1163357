/*
 * Keeps the sound system's parameter tables and loaded clips in one persistent singleton
 * component. The Load*Parameters methods read comma-separated text through the Loader into arrays
 * of cues, buses and effect settings, and the matching getters hand them out by index.
 * LoadBankParameters builds the bank list and a BankLoadInfo per bank. LoadBank, UnloadBank and
 * LoadAssetBundles then start coroutines that send the Loader one file request per frame, poll it
 * until the files are loaded or gone, and add or remove their clips in the name-keyed table that
 * GetAudioClip reads. Loading and unloading the same bank share its BankLoadInfo and stop each
 * other's coroutine, so bank parameters must be loaded before LoadBank is called for a listed
 * bank.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace BRASALIO.Sound
{

    public class Data : UnityEngine.MonoBehaviour
    {
        #region Public

        /// <summary>
        /// Per-bank progress record shared by the load and unload coroutines: they read its state
        /// to decide whether to run and write it as they go.
        /// </summary>
        public class BankLoadInfo
        {
            #region Public

            /// <summary>
            /// Transitions seen in this class: None to Loading, then Loaded or Error; Loading,
            /// Loaded or Error to Unloading, then back to None.
            /// </summary>
            public enum State
            {
                Error = -1,
                None = 0,
                Loading,
                Loaded,
                Unloading,
                Num
            }

            public string m_BankName;
            public State m_State;
            /// <summary>
            /// Number of lines in the bank's asset list, set when the info is created; the load
            /// coroutine waits until m_LoadedFileNum reaches it.
            /// </summary>
            public int m_FileNum;
            /// <summary>
            /// Recounted every frame by the load coroutine; the unload coroutine reads it as the
            /// number of files to wait for.
            /// </summary>
            public int m_LoadedFileNum;
            /// <summary>
            /// Set only for banks made by LoadAssetBundles; finishing an unload then removes the
            /// bank and this info.
            /// </summary>
            public bool m_IsTempBank;
            /// <summary>
            /// Stored so the other coroutine can stop it: a load stops a running unload, and an
            /// unload stops a running load.
            /// </summary>
            public IEnumerator m_LoadCoroutine;
            public IEnumerator m_UnloadCoroutine;

            #endregion // Public
        }

        /// <summary>
        /// Created lazily: the first access finds or creates the "Data" object, marks it persistent
        /// and adds the component.
        /// </summary>
        public static Data Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("Data");
                    if (gameObject == null)
                    {
                        gameObject = new UnityEngine.GameObject("Data");
                    }

                    UnityEngine.Object.DontDestroyOnLoad(gameObject);
                    // AddComponent runs Awake at once on an active object, so m_Loader is already
                    // set when the instance is returned.
                    m_Instance = (Data)gameObject.AddComponent<Data>();
                }

                return m_Instance;
            }
        }

        //……アタッチされた時、インスタンス作成前に初期化したい時とかに使います
        private void Awake()
        {
            m_Loader = Loader.Instance;
            // Parenting the Loader under this object gives it the same lifetime across scene
            // loads.
            m_Loader.transform.parent = this.transform;
        }

        //最初のフレームの更新の直前に実行
        private void Start()
        {
            // Start runs after Awake, so any clip registered before this component's first frame
            // is dropped here.
            m_AudioClips.Clear();
        }

        //オブジェクトが破棄される直前に、最後に呼ばれます
        private void OnDestroy()
        {
            // Only the live instance clears the static field, so destroying a second Data
            // component leaves it in place; the next Instance access then adds a new component.
            if (m_Instance == this)
            {
                m_Instance = null;
            }
        }

        /// <summary>
        /// オーディオクリップを取得します。
        /// </summary>
        /// <param name="clipName">リソース名</param>
        /// <returns></returns>
        public UnityEngine.AudioClip GetAudioClip(string clipName)
        {
            UnityEngine.AudioClip audioClip = new UnityEngine.AudioClip();
            // Lookup is by exact clip name as registered from AudioClip.name; a name never
            // registered, or removed by an unload, gives null.
            if (m_AudioClips.TryGetValue(clipName, out audioClip))
            {
                return audioClip;
            }
            return null;
        }

        //オーディオクリップを登録します。
        private bool RegistAudioClip(UnityEngine.AudioClip audioClip)
        {
            // The first clip registered under a name stays; a later clip with the same name from
            // another bank is not stored, and the method returns true either way.
            if (!m_AudioClips.ContainsKey(audioClip.name))
            {
                m_AudioClips.Add(audioClip.name, audioClip);
            }
            return true;
        }

        //オーディオクリップを登録解除します。
        private bool UnregistAudioClip(UnityEngine.AudioClip audioClip)
        {
            // Removal goes by name, so it drops whichever clip holds that name, which may have
            // come from another bank that is still loaded.
            m_AudioClips.Remove(audioClip.name);

            bool ret = false;
            if (!m_AudioClips.ContainsKey(audioClip.name))
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        //Cueパラメータを取得します。
        public Cue GetCue(int index)
        {
            // Indices outside the array give null, and so does the index of an empty row, since
            // loading leaves that slot unset.
            if (index < 0 || index >= m_Cues.Length)
            {
                return null;
            }

            return m_Cues[index];
        }

        /// <summary>
        /// Counts every line of the cue file, empty ones included, so it can exceed the number of
        /// cues actually set.
        /// </summary>
        public int CueNum
        {
            get { return m_CueNum; }
        }

        //Cueパラメータを読み込みます。
        public bool LoadCueParameters(string path)
        {
            // Carriage returns are dropped before splitting on newlines, so CRLF and LF files
            // parse alike; a trailing newline yields an empty last row.
            string body = m_Loader.LoadTextResource(path);
            string[] row = body.Replace("\r", string.Empty).Split('\n');

            // An empty file still splits into one row, an empty one, so the method returns true
            // with a single null slot.
            m_CueNum = row.Length;
            if (m_CueNum == 0)
            {
                return false;
            }

            // A new array replaces the earlier table, so reloading drops all previous cues.
            m_Cues = new Cue[m_CueNum];

            for (int iRow = 0; iRow < m_CueNum; iRow++)
            {
                if (string.IsNullOrEmpty(row[iRow]))
                {
                    continue;
                }

                // Fields are split on commas only, with no quoting, so a name or value cannot
                // contain a comma.
                string[] param = row[iRow].Split(',');

                // Column 1 holds how many asset names follow; as a byte it must be 0 to 255, and a
                // bad value throws out of the method, leaving the cue table partly filled.
                byte assetNum = byte.Parse(param[1]);

                string[] assetNames = new string[assetNum];
                // Asset names take columns 2 to assetNum+1, and every fixed field after them is
                // read at an offset from assetNum. For assetNum 2, names sit in columns 2 and 3,
                // play mode in 4 and the last field in 29, so the row needs 30 columns.
                for (int iAssetNum = 0; iAssetNum < assetNum; iAssetNum++)
                {
                    assetNames[iAssetNum] = param[iAssetNum + 2];
                }

                // Columns after the names, counted from assetNum+2: play mode, bus, bypass FX, 3D,
                // rolloff mode, min and max distance, loop count, stop mode, delay, priority,
                // pause, limit, play type, instance-ID flag, then value and range pairs for
                // volume, pitch and pan, four ducking fields and the position-update flag. The
                // assignments below run in a different order from the columns.
                m_Cues[iRow] = new Cue();
                m_Cues[iRow].m_Name = param[0];
                m_Cues[iRow].m_AssetNames = assetNames;
                m_Cues[iRow].m_AssetNum = assetNum;

                /// プレイモード ///
                m_Cues[iRow].m_PlayMode = (Cue.PlayMode)int.Parse(param[assetNum + 2]);

                /// バス ///
                m_Cues[iRow].m_OutputBus = byte.Parse(param[assetNum + 3]);

                /// エフェクト ///
                // 3D
                m_Cues[iRow].m_Is3DSound = bool.Parse(param[assetNum + 5]);

                // エフェクトをかけない。（バスの設定を無効化する）
                m_Cues[iRow].m_BypassFX = bool.Parse(param[assetNum + 4]);

                // 距離減衰
                m_Cues[iRow].m_RolloffMode = (Cue.RolloffMode)int.Parse(param[assetNum + 6]);
                // float.Parse uses the current culture, so the decimal separator in the file must
                // match it for these and every other float column.
                m_Cues[iRow].m_MinDistance = float.Parse(param[assetNum + 7]);
                m_Cues[iRow].m_MaxDistance = float.Parse(param[assetNum + 8]);

                /// ループ ///
                m_Cues[iRow].m_LoopNum = sbyte.Parse(param[assetNum + 9]);
                // The loop count just above is parsed as an sbyte, so the file may hold values
                // from -128 to 127; stop mode and delay come from the next two columns.
                m_Cues[iRow].m_StopMode = (Cue.StopMode)int.Parse(param[assetNum + 10]);
                m_Cues[iRow].m_Delay = float.Parse(param[assetNum + 11]);

                /// 常駐 ///
                m_Cues[iRow].m_Limit = byte.Parse(param[assetNum + 14]);
                // Pause sits in column assetNum+13 and limit in assetNum+14, the reverse of the
                // order read here; priority, in assetNum+12, is read further down.
                m_Cues[iRow].m_Pause = bool.Parse(param[assetNum + 13]);

                /// プライオリティ ///
                m_Cues[iRow].m_PlayType = (Cue.PlayType)int.Parse(param[assetNum + 15]);

                /// インスタンス搭載 ///
                m_Cues[iRow].m_UseObjectInstanceID = bool.Parse(param[assetNum + 16]);

                /// プライオリティ ///
                m_Cues[iRow].m_Priority = byte.Parse(param[assetNum + 12]);

                //-----------------------------------
                // ボリューム
                m_Cues[iRow].m_Volume = new Cue.Rand();
                // Each Rand takes a base value and a range from two adjacent columns; volume uses
                // assetNum+17 and +18, pitch and pan the next two pairs.
                m_Cues[iRow].m_Volume.m_Value = float.Parse(param[assetNum + 17]);
                m_Cues[iRow].m_Volume.m_Range = float.Parse(param[assetNum + 18]);

                //-----------------------------------
                // ピッチ
                m_Cues[iRow].m_Pitch = new Cue.Rand();
                m_Cues[iRow].m_Pitch.m_Value = float.Parse(param[assetNum + 19]);
                m_Cues[iRow].m_Pitch.m_Range = float.Parse(param[assetNum + 20]);

                //-----------------------------------
                // パン
                m_Cues[iRow].m_Pan = new Cue.Rand();
                m_Cues[iRow].m_Pan.m_Value = float.Parse(param[assetNum + 21]);
                m_Cues[iRow].m_Pan.m_Range = float.Parse(param[assetNum + 22]);

                //-----------------------------------
                // ダッキング
                m_Cues[iRow].m_Ducking = new Cue.Ducking();
                // Ducking takes four columns, assetNum+23 to +26: target bus index, target volume,
                // fade-in time and fade-out time.
                m_Cues[iRow].m_Ducking.m_TargetBus = int.Parse(param[assetNum + 23]);
                m_Cues[iRow].m_Ducking.m_TargetVolume = float.Parse(param[assetNum + 24]);
                m_Cues[iRow].m_Ducking.m_FadeInTime = float.Parse(param[assetNum + 25]);
                m_Cues[iRow].m_Ducking.m_FadeOutTime = float.Parse(param[assetNum + 26]);


                // The last column read is assetNum+27; any columns after it are ignored.
                m_Cues[iRow].m_IsUpdatePosition = bool.Parse(param[assetNum + 27]);
            }

            // Reaching this line means every non-empty row parsed; a parse error throws instead of
            // returning false.
            return true;
        }

        //Busパラメータを取得します。
        public Bus GetBus(int index)
        {
            // As with cues, empty rows leave null slots, so an in-range index can still return
            // null.
            if (index < 0 || index >= m_Buses.Length)
            {
                return null;
            }

            return m_Buses[index];
        }

        public int BusNum
        {
            get { return m_BusNum; }
        }

        //Busパラメータを読み込みます。
        public bool LoadBusParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            string[] row = body.Replace("\r", string.Empty).Split('\n');

            m_BusNum = row.Length;
            if (m_BusNum == 0)
            {
                return false;
            }

            // Replaces the previous bus table; an empty file gives one empty row and a true
            // result.
            m_Buses = new Bus[m_BusNum];

            for (int iRow = 0; iRow < m_BusNum; iRow++)
            {
                if (string.IsNullOrEmpty(row[iRow]))
                {
                    continue;
                }

                // Bus rows have seven fixed columns: name, volume, pitch, FX type, FX ID, category
                // and static-object flag.
                string[] param = row[iRow].Split(',');

                m_Buses[iRow] = new Bus();
                m_Buses[iRow].m_Name = param[0];

                m_Buses[iRow].m_Volume = float.Parse(param[1]);
                m_Buses[iRow].m_Pitch = float.Parse(param[2]);
                // FX type and category are plain int casts, so a number with no named enum member
                // is kept without error.
                m_Buses[iRow].m_FXType = (FX.Type)int.Parse(param[3]);
                m_Buses[iRow].m_FXID = int.Parse(param[4]);
                m_Buses[iRow].m_Category = (Bus.Category)int.Parse(param[5]);

                m_Buses[iRow].m_IsStaticObject = bool.Parse(param[6]);
            }

            return true;
        }

        //Reverbパラメータをロードします。
        public bool LoadReverbParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // Unlike the cue and bus loaders, an empty file returns false and leaves the previous
            // reverb table in place.
            if (body.Length == 0)
            {
                return false;
            }

            // Empty rows, such as the one after a trailing newline, are skipped in the FX tables,
            // leaving null slots.
            string[] row = body.Replace("\r", string.Empty).Split('\n');
            m_ReverbNum = row.Length;
            m_Reverbs = new FX.Reverb[m_ReverbNum];
            for (int i = 0; i < m_ReverbNum; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');

                // One column selects a built-in Unity reverb preset by its enum number; any other
                // column count is read as a user preset with fifteen values in columns 0 to 14.
                if (param.Length == 1)
                {
                    m_Reverbs[i] = new FX.Reverb();
                    m_Reverbs[i].m_Preset = (UnityEngine.AudioReverbPreset)int.Parse(param[0]);
                }
                else
                {
                    m_Reverbs[i] = new FX.Reverb();
                    m_Reverbs[i].m_Preset = UnityEngine.AudioReverbPreset.User;
                    m_Reverbs[i].m_DryLevel = float.Parse(param[0]);
                    m_Reverbs[i].m_Room = float.Parse(param[1]);
                    m_Reverbs[i].m_RoomHF = float.Parse(param[2]);
                    m_Reverbs[i].m_RoomLF = float.Parse(param[3]);
                    m_Reverbs[i].m_RoomRolloff = float.Parse(param[4]);
                    m_Reverbs[i].m_DecayTime = float.Parse(param[5]);
                    m_Reverbs[i].m_DecayHFRatio = float.Parse(param[6]);
                    m_Reverbs[i].m_ReflectionsLevel = float.Parse(param[7]);
                    m_Reverbs[i].m_ReflectionsDelay = float.Parse(param[8]);
                    m_Reverbs[i].m_ReverbLevel = float.Parse(param[9]);
                    m_Reverbs[i].m_ReverbDelay = float.Parse(param[10]);
                    m_Reverbs[i].m_HFReference = float.Parse(param[11]);
                    m_Reverbs[i].m_LFReference = float.Parse(param[12]);
                    m_Reverbs[i].m_Diffusion = float.Parse(param[13]);
                    m_Reverbs[i].m_Density = float.Parse(param[14]);
                }
            }
            return true;
        }

        //Chorusパラメータをロードします。
        public bool LoadChorusParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // An empty file returns false before the old table is replaced; otherwise each row
            // becomes one FX.Chorus with seven columns: dry mix, three wet mixes, delay, rate and
            // depth.
            if (body.Length == 0)
            {
                return false;
            }

            string[] row = body.Replace("\r", string.Empty).Split('\n');
            m_ChorusNum = row.Length;
            m_Choruses = new FX.Chorus[m_ChorusNum];
            for (int i = 0; i < m_ChorusNum; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');
                m_Choruses[i] = new FX.Chorus();
                m_Choruses[i].m_DryMix = float.Parse(param[0]);
                m_Choruses[i].m_WetMix1 = float.Parse(param[1]);
                m_Choruses[i].m_WetMix2 = float.Parse(param[2]);
                m_Choruses[i].m_WetMix3 = float.Parse(param[3]);
                m_Choruses[i].m_Delay = float.Parse(param[4]);
                m_Choruses[i].m_Rate = float.Parse(param[5]);
                m_Choruses[i].m_Depth = float.Parse(param[6]);
            }
            return true;
        }

        //Echoパラメータをロードします。
        public bool LoadEchoParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // Echo rows hold four columns: dry mix, wet mix, delay and decay ratio.
            if (body.Length == 0)
            {
                return false;
            }

            string[] row = body.Replace("\r", string.Empty).Split('\n');
            m_EchoNum = row.Length;
            m_Echos = new FX.Echo[m_EchoNum];
            for (int i = 0; i < m_EchoNum; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');
                m_Echos[i] = new FX.Echo();

                m_Echos[i].m_DryMix = float.Parse(param[0]);
                m_Echos[i].m_WetMix = float.Parse(param[1]);
                m_Echos[i].m_Delay = float.Parse(param[2]);
                m_Echos[i].m_DecayRatio = float.Parse(param[3]);
            }
            return true;
        }

        //Distortionパラメータをロードします。
        public bool LoadDistortionParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // Distortion rows hold a single column, the distortion level.
            if (body.Length == 0)
            {
                return false;
            }

            string[] row = body.Replace("\r", string.Empty).Split('\n');
            m_DistortionNum = row.Length;
            m_Distortions = new FX.Distortion[m_DistortionNum];
            for (int i = 0; i < m_DistortionNum; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');
                m_Distortions[i] = new FX.Distortion();

                m_Distortions[i].m_DistortionLevel = float.Parse(param[0]);
            }
            return true;
        }

        //EQパラメータをロードします。
        public bool LoadEQParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // EQ rows hold three columns: cutoff frequency, then the high-pass and low-pass
            // resonance values.
            if (body.Length == 0)
            {
                return false;
            }

            string[] row = body.Replace("\r", string.Empty).Split('\n');
            m_EQNum = row.Length;
            m_EQs = new FX.EQ[m_EQNum];
            for (int i = 0; i < m_EQNum; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');
                m_EQs[i] = new FX.EQ();

                m_EQs[i].m_CutoffFrequency = float.Parse(param[0]);
                m_EQs[i].m_HPResonaceQ = float.Parse(param[1]);
                m_EQs[i].m_LPResonaceQ = float.Parse(param[2]);
            }
            return true;
        }

        //Reverbパラメータを取得します。
        public FX.Reverb GetReverb(int index)
        {
            // The bound is the count from the last load, 0 before any, so every index returns null
            // until reverb parameters are loaded; the other FX getters follow the same rule.
            if (index < 0 || index >= m_ReverbNum)
            {
                return null;
            }

            return m_Reverbs[index];
        }

        /// <summary>
        /// Includes empty rows, like the other FX counts.
        /// </summary>
        public int ReverbNum
        {
            get { return m_ReverbNum; }
        }

        //Chorusパラメータを取得します。
        public FX.Chorus GetChorus(int index)
        {
            if (index < 0 || index >= m_ChorusNum)
            {
                return null;
            }

            return m_Choruses[index];
        }

        public int ChorusNum
        {
            get { return m_ChorusNum; }
        }

        //Echoパラメータを取得します。
        public FX.Echo GetEcho(int index)
        {
            if (index < 0 || index >= m_EchoNum)
            {
                return null;
            }

            return m_Echos[index];
        }

        public int EchoNum
        {
            get { return m_EchoNum; }
        }

        //Distortionパラメータを取得します。
        public FX.Distortion GetDistortion(int index)
        {
            if (index < 0 || index >= m_DistortionNum)
            {
                return null;
            }

            return m_Distortions[index];
        }

        public int DistortionNum
        {
            get { return m_DistortionNum; }
        }

        //EQパラメータを取得します。
        public FX.EQ GetEQ(int index)
        {
            if (index < 0 || index >= m_EQNum)
            {
                return null;
            }

            return m_EQs[index];
        }

        public int EQNum
        {
            get { return m_EQNum; }
        }

        //Bankパラメータを読み込みます。
        public bool LoadBankParameters(string path)
        {
            string body = m_Loader.LoadTextResource(path);
            // An empty bank file returns false before any bank is added.
            if (body.Length == 0)
            {
                return false;
            }

            // Row 0 is a header with the bundle and asset-bundle bank counts; each later row
            // describes one bank.
            string[] row = body.Replace("\r", string.Empty).Split('\n');

            int cnt = 0;
            for (int i = 0; i < row.Length; ++i)
            {
                if (string.IsNullOrEmpty(row[i]))
                {
                    continue;
                }

                string[] param = row[i].Split(',');

                // The header counts are stored as given and are not checked against the rows that
                // follow; GetBankNum returns them.
                if (i == 0)
                {
                    m_BundleBankNum = int.Parse(param[0]);
                    m_AssetBundleBankNum = int.Parse(param[1]);
                }
                else
                {
                    // Bank rows hold a name, a numeric ID, an asset-bundle flag read with
                    // bool.Parse, and the path of a text file listing the bank's assets.
                    string bankName = param[0];
                    int id = int.Parse(param[1]);
                    bool assetBundle = bool.Parse(param[2]);

                    Bank.Type type = Bank.Type.Bundle;
                    if (assetBundle)
                    {
                        type = Bank.Type.AssetBundle;
                    }

                    string assetPath = param[3];
                    // Each bank's asset list is loaded right away; an empty list ends the method
                    // with false, but banks added from earlier rows stay registered.
                    string assetList = m_Loader.LoadTextResource(assetPath);
                    if (assetList.Length == 0)
                    {
                        return false;
                    }

                    // Each line of the list, including an empty one after a trailing newline,
                    // becomes an asset path and counts toward m_FileNum.
                    string[] assets = assetList.Replace("\r", string.Empty).Split('\n');

                    // Banks and load infos are appended, so calling this again adds duplicates,
                    // and name lookups with Find keep returning the first entry.
                    m_Banks.Add(new Bank
                            {
                                m_Name = bankName,
                                m_ID = id,
                                m_Type = type,
                                m_AssetPaths = assets
                            });

                    // The new info starts in None with no files loaded, so LoadBank can start it.
                    m_BankLoadInfo.Add(
                        new BankLoadInfo
                            {
                                m_BankName = bankName,
                                m_FileNum = assets.Length
                            });

                    ++cnt;
                }
            }

            return true;
        }

        /// <summary>
        /// Indexes m_Banks directly; an index out of range throws, and temporary banks from
        /// LoadAssetBundles also occupy slots.
        /// </summary>
        public Bank GetBank(int index)
        {
            return m_Banks[index];
        }

        /// <summary>
        /// Returns the header counts from the bank file, not a count of the list; any other type
        /// gives 0.
        /// </summary>
        public int GetBankNum(Bank.Type bankType)
        {
            int bankNum = 0;

            if (bankType == Bank.Type.Bundle)
            {
                bankNum = m_BundleBankNum;
            }
            else if (bankType == Bank.Type.AssetBundle)
            {
                bankNum = m_AssetBundleBankNum;
            }

            return bankNum;
        }

        public string GetBankName(int index)
        {
            return m_Banks[index].m_Name;
        }

        public string[] GetBankFiles(string bankName)
        {
            // The first bank with a matching name wins; an unknown name gives null.
            Bank bankData = m_Banks.Find(x => x.m_Name == bankName);
            if (bankData != null)
            {
                return bankData.m_AssetPaths;
            }

            return null;
        }

        //アセットパスではない、リソース名です。
        public string[] GetBankAudioClipNames(string bankName)
        {
            // Returns null when the bank is unknown or lists no assets; otherwise one Loader
            // resource name per asset path, in list order.
            Bank bankData = m_Banks.Find(x => x.m_Name == bankName);
            if (bankData == null)
            {
                return null;
            }

            List<string> validList = new List<string>();
            foreach (string asset in bankData.m_AssetPaths)
            {
                validList.Add(m_Loader.GetResourceName(m_Loader.GetResourceName(asset)));
            }
            if (validList.Count == 0)
            {
                return null;
            }
            return validList.ToArray();
        }

        private Bank.Type GetBankType(string bankName)
        {
            // An unknown name gives Invalid, which matches neither per-type branch in the
            // coroutines.
            Bank bankData = m_Banks.Find(x => x.m_Name == bankName);

            if (bankData != null)
            {
                return bankData.m_Type;
            }

            return Bank.Type.Invalid;
        }

        public int GetBankFileNum(string bankName)
        {
            string[] banks = this.GetBankFiles(bankName);
            if (banks != null)
            {
                return banks.Length;
            }

            return 0;
        }

        public int GetLoadedBankFileNum(string bankName)
        {
            // This is the last count taken by the load coroutine; it is not reset when a load ends
            // in Error.
            BankLoadInfo info = m_BankLoadInfo.Find(x => x.m_BankName == bankName);
            if (info != null)
            {
                return info.m_LoadedFileNum;
            }

            return 0;
        }

        public BankLoadInfo.State GetBankState(string bankName)
        {
            // An unknown bank reports Error, the same value as a failed load.
            BankLoadInfo info = m_BankLoadInfo.Find(x => x.m_BankName == bankName);

            if (info != null)
            {
                return info.m_State;
            }

            return BankLoadInfo.State.Error;
        }

        public bool LoadBank(string bankName, bool enableCache = false)
        {
            BankLoadInfo bankLoadInfo = m_BankLoadInfo.Find(x => x.m_BankName == bankName);

            // The bank must already be listed by LoadBankParameters, since Find gives null
            // otherwise.
            int[] version = new int[bankLoadInfo.m_FileNum];
            for (int i = 0; i < version.Length; ++i)
            {
                // One version per file: 0 without cache and -1 with it; only asset-bundle banks
                // pass these to the Loader, and bundle banks ignore them.
                if (!enableCache)
                {
                    version[i] = 0;
                }
                else
                {
                    version[i] = -1;
                }
            }

            // The enumerator is stored before it starts so an unload can stop it; the method
            // returns true without waiting, and the outcome is read later through GetBankState.
            bankLoadInfo.m_LoadCoroutine = LoadBankFiles(bankLoadInfo, version);
            StartCoroutine(bankLoadInfo.m_LoadCoroutine);

            return true;
        }

        //指定されたバンクを非同期でロードします。
        private IEnumerator LoadBankFiles(BankLoadInfo bankLoadInfo, int[] versions)
        {
            //アセットパスを取得
            string[] assetPaths = GetBankFiles(bankLoadInfo.m_BankName);

            // A bank already loading or loaded is left alone; None and Error both fall through, so
            // a failed bank can be loaded again.
            if (bankLoadInfo.m_State == BankLoadInfo.State.Loading
                || bankLoadInfo.m_State == BankLoadInfo.State.Loaded)
            {
                /// 現在ロードの処理中 or 既にロードされている。処理を抜ける。
                yield break;
            }

            // Stopping the unload keeps whatever it had already unregistered or unloaded; the load
            // below requests every file again.
            if (bankLoadInfo.m_State == BankLoadInfo.State.Unloading)
            {
                //アンロード中なら、アンロード処理を中断。
                StopCoroutine(bankLoadInfo.m_UnloadCoroutine);
            }

            //ロード中に設定
            bankLoadInfo.m_State = BankLoadInfo.State.Loading;

            /// ここから本当にロード処理を開始する。

            //バンクタイプを取得
            Bank.Type bankType = GetBankType(bankLoadInfo.m_BankName);

            // Requests go out one file per frame; the Loader is then polled until it reports each
            // file loaded.
            if (bankType == Bank.Type.Bundle)
            {
                //チャンクごとにロード
                for (int iFile = 0; iFile < assetPaths.Length; iFile++)
                {
                    m_Loader.LoadAudioResource(assetPaths[iFile]);
                    yield return null;
                }
            }
            else if (bankType == Bank.Type.AssetBundle)
            {
                //チャンクごとにロード
                for (int iFile = 0; iFile < assetPaths.Length; iFile++)
                {
                    // versions must hold at least as many entries as the bank has files.
                    m_Loader.LoadAudioAssetBundle(assetPaths[iFile], versions[iFile]);
                    yield return null;
                }
            }

            // Waits until every file reports loaded. A failed file sets Error and ends the load,
            // leaving the bank in that state.
            bankLoadInfo.m_LoadedFileNum = 0;

            //ロード決定が下ったファイルを外側から登録。
            while (bankLoadInfo.m_LoadedFileNum < bankLoadInfo.m_FileNum)
            {
                // The count restarts each frame and is rebuilt from the Loader, so files finishing
                // in any order are counted. For a three-file bank with two done, the count is 2
                // and the loop waits another frame.
                bankLoadInfo.m_LoadedFileNum = 0;

                foreach (string file in GetBankFiles(bankLoadInfo.m_BankName))
                {
                    if (m_Loader.IsLoadedAudio(file))
                    {
                        bankLoadInfo.m_LoadedFileNum++;
                    }
                    else if (bankType == Bank.Type.Bundle)
                    {
                        // A failure of any single file marks the whole bank Error; the scan still
                        // finishes its pass before the check below.
                        if (m_Loader.IsFailedResource(file))
                        {
                            bankLoadInfo.m_State = BankLoadInfo.State.Error;
                        }
                    }
                    else if (bankType == Bank.Type.AssetBundle)
                    {
                        if (m_Loader.IsFailedLoadAssetBundle(file))
                        {
                            bankLoadInfo.m_State = BankLoadInfo.State.Error;
                        }
                    }
                }
                // There is no timeout: while some file is neither loaded nor failed, the loop
                // keeps waiting each frame.
                if (bankLoadInfo.m_State == BankLoadInfo.State.Error)
                {
                    yield break;
                }
                yield return null;
            }

            // Clips are registered only after every file is loaded, one file per frame, so
            // GetAudioClip finds none of this bank's clips before then.
            foreach (string file in GetBankFiles(bankLoadInfo.m_BankName))
            {
                foreach (UnityEngine.AudioClip clip in m_Loader.GetLoadedAudioClips(file))
                {
                    //Dataクラスの側でロードされたオーディオクリップを一括で登録。
                    RegistAudioClip(clip);
                }
                yield return null;
            }

            //ロード完了に設定。
            bankLoadInfo.m_State = BankLoadInfo.State.Loaded;
        }

        //指定されたバンクを非同期でアンロードします。
        public bool UnloadBank(string bankName)
        {
            BankLoadInfo bankLoadInfo = m_BankLoadInfo.Find(x => x.m_BankName == bankName);

            // Unknown names are ignored; the return is true either way.
            if (bankLoadInfo != null)
            {
                // Stored so a later load can stop this unload.
                bankLoadInfo.m_UnloadCoroutine = UnloadBankFiles(bankLoadInfo);
                StartCoroutine(bankLoadInfo.m_UnloadCoroutine);
            }
            return true;
        }

        private IEnumerator UnloadBankFiles(BankLoadInfo bankLoadInfo)
        {
            //アセットパスを取得
            string[] assetPaths = GetBankFiles(bankLoadInfo.m_BankName);

            // Exits when no info with this name has left None, that is, when the bank was never
            // loaded or is already unloaded.
            BankLoadInfo loadInfo = m_BankLoadInfo.Find(x =>
                                    {
                                        return (x.m_BankName == bankLoadInfo.m_BankName && x.m_State != BankLoadInfo.State.None);
                                    });

            if (loadInfo == null)
            {
                //ロードされていない。アンロードできない。
                yield break;
            }

            //すでにアンロードされてる途中？
            if (bankLoadInfo.m_State == BankLoadInfo.State.Unloading)
            {
                yield break;
            }

            // A running load is stopped; Loaded and Error banks go straight to unloading.
            if (bankLoadInfo.m_State == BankLoadInfo.State.Loading)
            {
                //ロード中なら、中断
                StopCoroutine(bankLoadInfo.m_LoadCoroutine);
            }

            //アンロード中に設定
            bankLoadInfo.m_State = BankLoadInfo.State.Unloading;

            /// ここから本当にアンロード処理を開始する。

            foreach (string file in assetPaths)
            {
                // Clips are unregistered before their files are unloaded, one clip per frame; a
                // file with no clip array is skipped.
                UnityEngine.AudioClip[] clips = m_Loader.GetLoadedAudioClips(file);

                if (clips != null)
                {
                    foreach (UnityEngine.AudioClip audioClip in clips)
                    {
                        //Dataクラスの側でロードされたオーディオクリップを一括で登録解除。
                        UnregistAudioClip(audioClip);
                        yield return null;
                    }
                }
            }

            //バンクタイプを取得
            Bank.Type bankType = GetBankType(bankLoadInfo.m_BankName);

            // Unload requests then go out one file per frame, chosen by the same bank type as
            // loading.
            if (bankType == Bank.Type.Bundle)
            {
                //チャンクごとにアンロード
                for (int iFile = 0; iFile < assetPaths.Length; iFile++)
                {
                    m_Loader.UnloadAudioResource(assetPaths[iFile]);
                    yield return null;
                }
            }
            else if (bankType == Bank.Type.AssetBundle)
            {
                //チャンクごとにアンロード
                for (int iFile = 0; iFile < assetPaths.Length; iFile++)
                {
                    m_Loader.UnloadAudioAssetBundle(assetPaths[iFile]);
                    yield return null;
                }
            }

            //Loaderの側で破棄されるまで待つ。
            int cnt = bankLoadInfo.m_LoadedFileNum;
            // Waits until as many files are gone as were counted loaded. Each frame cnt restarts
            // from m_LoadedFileNum and drops by one per file no longer loaded: with 3 counted and
            // one still present, cnt is 1 and the loop waits; when all are gone it is 0. A count
            // of 0 skips the wait.
            while (cnt > 0)
            {
                cnt = bankLoadInfo.m_LoadedFileNum;
                foreach (string file in GetBankFiles(bankLoadInfo.m_BankName))
                {
                    if (!m_Loader.IsLoadedAudio(m_Loader.GetResourceName(file)))
                    {
                        cnt--;
                    }
                }
                yield return null;
            }

            // Resetting to None lets LoadBank load the bank again.
            bankLoadInfo.m_LoadedFileNum = 0;
            bankLoadInfo.m_State = BankLoadInfo.State.None;

            //常駐指定されていなければ破棄
            if (bankLoadInfo.m_IsTempBank)
            {
                // Walking backwards keeps the indices of unvisited entries valid while matches are
                // removed; every bank with this name goes, not only the first.
                for (int i = m_Banks.Count - 1; i >= 0; --i)
                {
                    if (m_Banks[i].m_Name == bankLoadInfo.m_BankName)
                    {
                        m_Banks.Remove(m_Banks[i]);
                    }
                }
                // With its info removed, later lookups by this name report Error and unload calls
                // do nothing.
                m_BankLoadInfo.Remove(bankLoadInfo);
            }
        }

        //AssetBundleのリストを指定することで、Bankを作成し、ロードします。
        /// キャラボイスなど、Bank記述のない音声ファイルを鳴らす際に使用します。
        public string LoadAssetBundles(string[] assetPaths, int[] versions)
        {
            //ファイル名(アセットパスではない)から一時Bank名を作成
            StringBuilder builder = new StringBuilder();
            // versions must have an entry for each path, since the load coroutine reads one per
            // file.
            foreach (string file in assetPaths)
            {
                builder.Append(System.IO.Path.GetFileNameWithoutExtension(file));
            }
            // The bank name is "AssetBundle" followed by the builder's hash code; callers need the
            // returned name for GetBankState and UnloadBank.
            string tmpBankName = "AssetBundle" + builder.GetHashCode();

            // A Bank entry is appended on every call, even when one with this name is already
            // listed; it takes InvalidID because it comes from no bank file.
            m_Banks.Add(
                new Bank
                    {
                        m_Name = tmpBankName,
                        m_ID = Bank.InvalidID,
                        m_Type = Bank.Type.AssetBundle,
                        m_AssetPaths = assetPaths
                    });

            // An existing info with this name is reused with its state, so a bank already loading
            // or loaded is not loaded again; otherwise a temp info is added so unloading removes
            // the bank afterwards.
            BankLoadInfo bankLoadInfo = m_BankLoadInfo.Find(x => x.m_BankName == tmpBankName);
            if (bankLoadInfo == null)
            {
                bankLoadInfo = new BankLoadInfo
                {
                    m_BankName = tmpBankName,
                    m_FileNum = assetPaths.Length,
                    m_IsTempBank = true
                };
                m_BankLoadInfo.Add(bankLoadInfo);
            }
            bankLoadInfo.m_LoadCoroutine = LoadBankFiles(bankLoadInfo, versions);
            StartCoroutine(bankLoadInfo.m_LoadCoroutine);

            return tmpBankName;
        }

        //BankLoader情報数を取得します。
        public int BankLoadInfoNum
        {
            // Temporary banks count here too and drop out when unloaded, shifting later indices.
            get { return m_BankLoadInfo.Count; }
        }

        //BankLoader情報を取得します。
        public BankLoadInfo GetBankLoadInfo(int index)
        {
            // Indexes the list directly; an index out of range throws.
            return m_BankLoadInfo[index];
        }

        #endregion // Public

        #region Private

        //コンストラクタをprivateにして、
        //リフレクションを利用したコンポーネント生成
        private Data()
        {
        }

        /// <summary>
        /// Cleared in OnDestroy so the next Instance access adds a new component.
        /// </summary>
        private static Data m_Instance = null;

        /// <summary>
        /// Set in Awake; every text, audio and asset-bundle request goes through it.
        /// </summary>
        private Loader m_Loader = null;

        /// <summary>
        /// Shared by all banks and keyed by clip name, so clips with equal names from different
        /// banks share one entry.
        /// </summary>
        private Dictionary<string, UnityEngine.AudioClip> m_AudioClips = new Dictionary<string, UnityEngine.AudioClip>();

        /// <summary>
        /// Null until LoadCueParameters runs; m_CueNum below includes empty rows.
        /// </summary>
        private Cue[] m_Cues;
        private int m_CueNum;

        private Bus[] m_Buses;
        private int m_BusNum;

        /// <summary>
        /// Each FX table pairs an array with a count that starts at 0, so its getter returns null
        /// for every index before loading.
        /// </summary>
        private FX.Reverb[] m_Reverbs;
        private int m_ReverbNum = 0;

        private FX.Chorus[] m_Choruses;
        private int m_ChorusNum = 0;

        private FX.Echo[] m_Echos;
        private int m_EchoNum = 0;

        private FX.Distortion[] m_Distortions;
        private int m_DistortionNum = 0;

        private FX.EQ[] m_EQs;
        private int m_EQNum = 0;

        /// <summary>
        /// Bank definitions from the bank file plus temporary ones from LoadAssetBundles, matched
        /// to load infos by name, not by index.
        /// </summary>
        private List<Bank> m_Banks = new List<Bank>();

        /// <summary>
        /// Progress records matched to m_Banks by name; the load and unload coroutines keep their
        /// state here.
        /// </summary>
        private List<BankLoadInfo> m_BankLoadInfo = new List<BankLoadInfo>();

        /// <summary>
        /// Header counts from the first row of the bank file, returned by GetBankNum.
        /// </summary>
        private int m_BundleBankNum;

        private int m_AssetBundleBankNum;

        #endregion // Private
    }
}
