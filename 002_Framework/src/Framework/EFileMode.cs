using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 指定如何打开或创建文件
    /// </summary>
    public enum EFileMode
    {
        /// <summary>
        /// 指定操作系统应创建新文件
        /// </summary>
        eFileMode_CreateNew = 1,

        /// <summary>
        /// 指定操作系统应创建文件
        /// </summary>
        eFileMode_Create = 2,

        /// <summary>
        /// 指定操作系统应打开现有文件
        /// </summary>
        eFileMode_Open = 3,

        /// <summary>
        /// 指定操作系统应尽可能打开现有文件，否则应创建新文件
        /// </summary>
        eFileMode_OpenOrCreate = 4,

        /// <summary>
        /// 指定操作系统应打开现有文件
        /// </summary>
        eFileMode_Truncate = 5,

        /// <summary>
        /// 打开现有文件（如果存在），且查找到文件尾或创建新文件。 此操作需要 FileIOPermissionAccess.Append 权限
        /// </summary>
        eFileMode_Append = 6,
    }



}
