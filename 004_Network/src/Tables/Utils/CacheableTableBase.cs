/*
 * Caches parsed master records by Id and serves them to callers, fetching from the server only
 * what the cache cannot answer. Get looks ids up in the dictionary, requests the misses through
 * Methods.Get, stores the results and merges them with the hits. The allGot flag records that the
 * whole table has been fetched, so that later requests are answered from the cache alone. Through
 * IMasterLinker, outside code can load the table, push replacement records that are merged by
 * update date, or clear it. Registered listeners are told when a fetch, replace or clear happens,
 * and callbacks from fetches still running check for a null dictionary so that a Clear in the
 * meantime is respected.
 */
using Model.Master.Interfaces;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Tables.Utils{
    public abstract class CacheableTableBase<TParsedModel> : IMasterLinker
        where TParsedModel : IParsedMasterModel, new() {

        public delegate void LoadedCallback(LoadedCallbackArgument Arg);
        public delegate void ReplacedCallback(ReplacedCallbackArgument Arg);
        public delegate void ClearedCallback(ClearedCallbackArgument Arg);
        
        /// <summary>
        /// Listeners are kept in the order they were registered and are called in that order;
        /// removing one removes its first matching entry.
        /// </summary>
        protected readonly LinkedList<LoadedCallback> loadedCallbacks = new LinkedList<LoadedCallback>();
        protected readonly LinkedList<ReplacedCallback> replacedCallbacks = new LinkedList<ReplacedCallback>();
        protected readonly LinkedList<ClearedCallback> clearedCallbacks = new LinkedList<ClearedCallback>();

        /// <summary>
        /// Stays null until Get or a background Load creates it. Clear sets it back to null, and
        /// pending fetch callbacks read null as "cleared, do not cache".
        /// </summary>
        protected Dictionary<long, TParsedModel> data;
        /// <summary>
        /// Once true, ids missing from data are treated as nonexistent rather than uncached, so Get
        /// stops asking the server for them.
        /// </summary>
        protected bool allGot;
        /// <summary>Guards data and the indexes a table keeps beside it.</summary>
        protected readonly object locker = new object();

        /// <summary>
        /// Replace uses this to turn each raw dictionary pushed from outside into a model.
        /// </summary>
        public abstract TParsedModel ParseRecord(IDictionary<string, object> Hashtable);

        #region IMasterLinker

        #region Methods

        void IMasterLinker.Load(Action OnCompleted) {
            Load(OnCompleted);
        }
        /// <summary>
        /// Replace runs synchronously, so OnCompleted fires only after every pushed record has been
        /// merged and announced.
        /// </summary>
        void IMasterLinker.Replace(List<object> Data, Action OnCompleted) {
            Replace(Data);
            OnCompleted();
        }
        void IMasterLinker.Clear() {
            Clear();
            CallbackCleared();
        }

        #endregion

        #endregion

        #region Callback

        #region OnLoaded

        /// <summary>
        /// Each listener gets its own argument object. A listener that throws is skipped, so the
        /// remaining listeners still run and the caller of the load never sees the exception.
        /// </summary>
        protected void CallbackLoaded(IEnumerable<TParsedModel> Records, bool AllGot) {
            foreach (var callback in loadedCallbacks)
                try {
                    var argument = new LoadedCallbackArgument {
                        Records = Records,
                        AllGot = AllGot
                    };
                    callback(argument);
                } catch {
                    // 外部呼びだしは例外受け取らないので止める
                }
        }
        public void AddLoadedCallback(LoadedCallback OnLoaded) {
            loadedCallbacks.AddLast(OnLoaded);
        }
        public void RemoveLoadedCallback(LoadedCallback OnLoaded) {
            loadedCallbacks.Remove(OnLoaded);
        }
        public class LoadedCallbackArgument {
            public IEnumerable<TParsedModel> Records { get; internal set; }
            public bool AllGot { get; internal set; }
        }

        #endregion

        #region OnReplaced

        protected void CallbackReplaced(TParsedModel Record) {
            foreach (var callback in replacedCallbacks)
                try {
                    var argument = new ReplacedCallbackArgument {
                        Record = Record,
                    };
                    callback(argument);
                } catch {
                    // 外部呼びだしは例外受け取らないので止める
                }
        }
        public void AddReplacedCallback(ReplacedCallback OnReplaced) {
            replacedCallbacks.AddLast(OnReplaced);
        }
        public void RemoveReplacedCallback(ReplacedCallback OnReplaced) {
            replacedCallbacks.Remove(OnReplaced);
        }
        public class ReplacedCallbackArgument {
            public TParsedModel Record { get; internal set; }
        }

        #endregion

        #region OnCleared

        protected void CallbackCleared() {
            foreach (var callback in clearedCallbacks)
                try {
                    callback(new ClearedCallbackArgument());
                } catch {
                    // 外部呼びだしは例外受け取らないので止める
                }
        }
        public void AddClearedCallback(ClearedCallback OnCleared) {
            clearedCallbacks.AddLast(OnCleared);
        }
        public void RemoveClearedCallback(ClearedCallback OnCleared) {
            clearedCallbacks.Remove(OnCleared);
        }
        public class ClearedCallbackArgument {
        }

        #endregion

        #endregion

        #region Tools

        /// <summary>
        /// Keeps the newer of two records with the same Id. For example, a cached record with an
        /// earlier update date than the incoming one is replaced and true is returned; an equal or
        /// later date keeps the cached record and returns false. Needs data to be non-null.
        /// </summary>
        protected virtual bool InsertOrReplaceInto(TParsedModel Record) {
            TParsedModel current;
            if (data.TryGetValue(Record.Id, out current)) {
                if (current.GetParsedUpdateDate() < Record.GetParsedUpdateDate()) {
                    data[Record.Id] = Record;
                    return true;
                }
                return false;
            } else {
                data.Add(Record.Id, Record);
                return true;
            }
        }

        /// <summary>
        /// Load()はTable内部で自前読み込みをするか。しなくて良い時はfalseを返してコールバックを呼び出すことを要求する
        /// </summary>
        protected virtual bool ItReadsInTheBack {
            get { return false; }
        }

        #endregion

        #region Actions

        /// <summary>
        /// With background reading, records from ForeachSub are gathered into a list and merged
        /// only in the completion callback, which then sets allGot. Either step stops if allGot was
        /// set or data was cleared meanwhile. OnCompleted runs as soon as ForeachSub returns.
        /// </summary>
        protected virtual void Load(Action OnCompleted) {
            if (ItReadsInTheBack) {
                if (data == null)
                    data = new Dictionary<long, TParsedModel>();
                var list = new List<TParsedModel>();
                Methods.ForeachSub<TParsedModel>(
                    (a) => {
                        // 途中で全部取得が完了したらもうここで中止する
                        if (allGot)
                            return false;
                        if (data == null)
                            return false;
                        list.Add(a);
                        return true;
                    }, () => {
                        // 全部取得済みなのでなにもしないでおく
                        if (allGot)
                            return;
                        if (data == null)
                            return;
                        foreach (var a in list)
                            InsertOrReplaceInto(a);
                        allGot = true;
                    });
            }
            OnCompleted();
        }
        /// <summary>
        /// Does nothing while the table is cleared, and in that case also calls no replaced
        /// listeners. Otherwise each element must be a Dictionary&lt;string, object&gt;, or the
        /// cast throws. Listeners are called even when an older record loses to the cached one.
        /// </summary>
        protected virtual void Replace(List<object> Data) {
            // 受け取ったデータを既存データとあわせる
            if (data == null)
                return;
            foreach (var a in Data) {
                var s = (Dictionary<string, object>)a;
                var model = ParseRecord(s);
                InsertOrReplaceInto(model);
                CallbackReplaced(model);
            }
        }
        protected virtual void Clear() {
            data = null;
            allGot = false;
        }

        #endregion

        #region CacheAbles

        /// <summary>
        /// キャッシュからとかサーバから取得
        /// </summary>
        /// <param name="OnGot">キャッシュヒット時にも呼び出される</param>
        internal virtual void Get(IEnumerable<long> IdList, Action<List<TParsedModel>> OnGot, params RequestOption[] Options) {
            if (data == null)
                data = new Dictionary<long, TParsedModel>();

            // Duplicate ids are collapsed here. A null or empty list means a request for the whole
            // table.
            var idList = new HashSet<long>();
            if (IdList != null)
                idList.UnionWith(IdList);
            
            // 全取得者か否か
            var allGet = (idList.Count <= 0);

            var gotList = new List<TParsedModel>();

            if(allGet) {
                // すでに全部取得済みならそれでいい
                if (allGot) {
                    // 処理中にデータが差し替えられるかもしれないので処理前に確保しておく
                    gotList.AddRange(RemoveDeleted(data.Values));
                     OnGot(gotList);
                     return;
                }
            }else {
                // キャッシュを探す
                var notHitIdList = new HashSet<long>();
                foreach(var id in idList){
                    TParsedModel res;
                    // A cached record with a nonzero DeleteFlg counts as a hit but is left out of
                    // the result, so it is not fetched again.
                    if (data.TryGetValue(id, out res)) {
                        if (res.DeleteFlg == 0)
                            gotList.Add(res);
                    } else {
                        notHitIdList.Add(id);
                    }
                }

                // すでに存在したもののみになったので返してしまう
                if (allGot || notHitIdList.Count <= 0) {
                    OnGot(gotList);
                    return;
                }

                // Only the misses go to the server; the hits already sit in gotList.
                idList = notHitIdList;
            }


            // 見つからなかった分を探しにいく
            Methods.Get<TParsedModel>(
                idList,
                (a) => {
                    // Clear may run before this completes; null data skips caching the records.
                    var cleared = (data == null);
                    // Records are cached only if no Clear happened while the request was in
                    // flight. The caller still receives them either way.
                    if (!cleared)
                        foreach (var s in a)
                            InsertOrReplaceInto(s);

                    // 全取得を求められていたら完了フラグを上げておく
                    if (allGet && !cleared) {
                        // Only a whole-table request may mark the cache complete; a partial fetch
                        // never sets allGot.
                        allGot = true;
                    }

                    // キャッシュヒット分とサーバから取得した分をマージする
                    if (gotList.Count > 0) {
                        // Server records are appended after the cache hits. If there were no hits,
                        // the fetched list itself becomes the result.
                        gotList.AddRange(a);
                    } else {
                        // キャッシュからヒットしなかったらそのまま
                        gotList = a;
                    }

                    OnGot(gotList);
                    
                    // Loaded listeners run after the requester's OnGot, and AllGot tells them
                    // whether this fetch was for the whole table.
                    CallbackLoaded(a, allGet);

                }, Options);
        }

        /// <summary>
        /// Yields, in order, only records whose DeleteFlg is 0, filtering as the caller enumerates.
        /// </summary>
        protected static IEnumerable<TParsedModel> RemoveDeleted(IEnumerable<TParsedModel> List) {
            foreach(var e in List){
                if (e.DeleteFlg == 0)
                    yield return e;
            }
        }

        #endregion

    }
}
