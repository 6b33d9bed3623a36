/*
 * Exposes, through a read-only getter, the rand_pos loader hook that WeddingTypeCandy.ReadOne
 * calls only when it is not null.
 */
using UnityEngine;

using UniLua;
using DBUtil = UniLuax.LuaDatabase;
using Common;

namespace Database
{
    public class WeddingTypeCandyEx
    {
        
        public delegate void LoadComplexField(WeddingTypeCandy data, DBUtil.Query q);
        /// <summary>
        /// Has no initializer, so it is null unless assigned elsewhere.
        /// </summary>
        private static LoadComplexField OnLoadComplexField_rand_pos;
        
        public static LoadComplexField onLoadComplexField_rand_pos
        {
            get { return OnLoadComplexField_rand_pos; }
        }
    }
}
