/*
 * Copies each SDK record into a new view object by matching public property names, and keeps the
 * list's order in an observable collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace WelneDor.Domain.Common
{
    public static class UftUtility
    {
        /// <summary>
        /// SDK 模型转界面模型：同名属性逐个复制
        /// </summary>
        public static ObservableCollection<TView> SdkModel2ViewModel<TSdk, TView>(List<TSdk> list) where TView : new()
        {
            ObservableCollection<TView> views = new ObservableCollection<TView>();
            foreach (TSdk item in list)
            {
                TView view = new TView();
                foreach (PropertyInfo source in typeof(TSdk).GetProperties())
                {
                    // Only the name is matched. A TView property that is missing or read-only is
                    // skipped, but one with the same name and a different type makes SetValue
                    // throw.
                    PropertyInfo target = typeof(TView).GetProperty(source.Name);
                    if (target != null && target.CanWrite)
                    {
                        target.SetValue(view, source.GetValue(item, null), null);
                    }
                }
                views.Add(view);
            }
            return views;
        }
    }
}
