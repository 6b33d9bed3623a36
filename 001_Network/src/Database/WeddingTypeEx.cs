/*
 * Exposes the loader that WeddingType.ReadOne calls for user_flower_type. It is set at type
 * initialization to WeddingType's internal reader.
 */
using UnityEngine;

using UniLua;
using DBUtil = UniLuax.LuaDatabase;
using Common;

namespace Database
{
    public class WeddingTypeEx
    {
        
        public delegate void LoadComplexField(WeddingType data, DBUtil.Query q);
        private static LoadComplexField OnLoadComplexField_user_flower_type = WeddingType.onLoadComplexField_user_flower_type;
        
        public static LoadComplexField onLoadComplexField_user_flower_type
        {
            get { return OnLoadComplexField_user_flower_type; }
        }
    }
}
