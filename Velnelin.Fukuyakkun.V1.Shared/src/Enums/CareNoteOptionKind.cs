namespace Velnelin.Fukuyakkun.V1.Shared.Enums
{
    /// <summary>
    ///     ケア記録名 データソース区分
    /// </summary>
    public enum CareNoteOptionKind {
        /// <summary>
        /// None is the default value and is the only defined member for which IsNothing returns
        /// true.
        /// </summary>
        None = 0,
        /// <summary>
        ///     Bee
        /// </summary>
        Bee = 1,
        /// <summary>
        ///     Fds
        /// </summary>
        Fds = 2,
        /// <summary>
        ///     Lanrilor
        /// </summary>
        Lanrilor = 3,
    }

    public static class CareNoteOptionKindExtensions {
        /// <summary>
        ///     Beeか
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsBee(this CareNoteOptionKind o) {
            return o == CareNoteOptionKind.Bee;
        }

        /// <summary>
        ///     Fdsか
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsFds(this CareNoteOptionKind o) {
            return o == CareNoteOptionKind.Fds;
        }

        /// <summary>
        ///     Lanrilorか
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsLanrilor(this CareNoteOptionKind o) {
            return o == CareNoteOptionKind.Lanrilor;
        }

        /// <summary>
        /// いずれかか
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsAny(this CareNoteOptionKind o) {
            // Only Bee, Fds and Lanrilor count. None and any undefined value give false.
            return o.IsBee() || o.IsFds() || o.IsLanrilor();
        }

        /// <summary>
        /// いずれでもないか
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsNothing(this CareNoteOptionKind o) {
            return o.IsAny() == false;
        }
    }
}
