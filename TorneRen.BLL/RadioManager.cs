using System.Collections.Generic;
using TorneRen.DAL;
using TorneRen.Models;

namespace TorneRen.BLL
{
    /// <summary>
    /// 处理广播类的操作（CRUD）
    /// </summary>
    public static class RadioManager
    {
        /// <summary>
        /// 添加一个广播
        /// </summary>
        /// <param name="radio">想要添加的广播</param>
        /// <returns>被添加了Id的广播</returns>
        public static Radio AddRadio(Radio radio)
        {
            // Returns the object handed back by RadioService, which the summary says now carries
            // its Id; callers should use the returned value rather than assume the passed-in radio
            // was updated.
            return RadioService.AddRadio(radio);
        } 

        /// <summary>
        /// 删除一个广播
        /// </summary>
        /// <param name="radio">想要删除的广播</param>
        public static void DeleteRadio(Radio radio)
        {
            // No checks happen in this layer; null or unsaved radios reach RadioService unchanged.
            RadioService.DeleteRadio(radio);
        } 

        /// <summary>
        /// 通过Radio的Id来删除一个广播
        /// </summary>
        /// <param name="id">广播的Id</param>
        public static void DeleteRadioById(int id)
        {
            // Any int, including zero or negative, is passed through as is.
            RadioService.DeleteRadioById(id);
        } 

        /// <summary>
        /// 修改一个广播
        /// </summary>
        /// <param name="radio">想要修改的广播</param>
        public static void ModifyRadio(Radio radio)
        {
            RadioService.ModifyRadio(radio);
        } 

        /// <summary>
        /// 获取所有广播的列表
        /// </summary>
        /// <returns>所有广播的列表</returns>
        public static IList<Radio> GetAllRadios()
        {
            return RadioService.GetAllRadios();
        } 

        /// <summary>
        /// 通过广播Id查找一个广播
        /// </summary>
        /// <param name="id">广播的Id</param>
        /// <returns>被找到的广播</returns>
        public static Radio GetRadioById(int id)
        {
            // No not-found handling here; whatever RadioService returns for a missing Id reaches
            // the caller.
            return RadioService.GetRadioById(id);
        } 
    }
}
