namespace Zennovio.Core
{
    /// <summary>
    /// Đại diện cho một "tình trạng" diff giữa 2 file cùng relpath.
    /// </summary>
    public enum DiffKind
    {
        /// <summary>Copy A sang B.</summary>
        CopyAToB = 1,

        /// <summary>Copy B sang A.</summary>
        CopyBToA = 2,

        /// <summary>Xung đột giữa hai file.</summary>
        Conflict = 3,

        /// <summary>Bỏ qua việc xóa, giữ lại file.</summary>
        DeleteIgnored = 4,

        /// <summary>Cả hai file y như nhau.</summary>
        Equal = 5,

        /// <summary>Bỏ qua.</summary>
        Skipped = 6,
    }
}
