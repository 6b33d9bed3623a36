/*
 * Holds the loader delegates that WeddingTime.ReadOne calls for start_time and end_time. Each is
 * set, at type initialization, to the matching internal method of WeddingTime and is exposed only
 * through a getter.
 */
using UnityEngine;

using UniLua;
using DBUtil = UniLuax.LuaDatabase;
using Common;

namespace Database
{
    public class WeddingTimeEx
    {
        
        public delegate void LoadComplexField(WeddingTime data, DBUtil.Query q);
        private static LoadComplexField OnLoadComplexField_start_time = WeddingTime.onLoadComplexField_start_time;
        
        private static LoadComplexField OnLoadComplexField_end_time = WeddingTime.onLoadComplexField_end_time;
        
        public static LoadComplexField onLoadComplexField_start_time
        {
            get { return OnLoadComplexField_start_time; }
        }
        
        public static LoadComplexField onLoadComplexField_end_time
        {
            get { return OnLoadComplexField_end_time; }
        }
    }
}
