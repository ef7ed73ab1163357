/*
 * Internal handler contracts for three town map events.
 */
namespace Next.TownMap {
    // 街の詳細部分の変更を受け取る
    internal interface ITownDetailModeChangedHandler {
        /// <summary>
        /// Only this handler receives the new state as a flag. The other two get the reference and
        /// the container.
        /// </summary>
        void OnTownDetailModeChanged(TownMapContainer container, bool isDetailMode);
    }

    // タウンマップの初期化を受け取る
    internal interface ITownMapInitializedHandler {
        void OnTownMapInitialized(TownMapReference reference, TownMapContainer container);
    }

    // 時間帯の変更を受け取る
    internal interface ITownTimeTypeChangedHandler {
        void OnTownTimeTypeChanged(TownMapReference reference, TownMapContainer container);
    }
}
