/*
 * Holds a model path string paired with an integer num, both set by the constructor and exposed as
 * public mutable fields.
 */
namespace PelnoTra
{
    using Database;
    using Event;
    using Local;
    using Punch.OptionalType;
    using UniScene;
    using UnityEngine;
    
    public class ModelPathInfo
    {
        public ModelPathInfo(string path, int num)
        {
            this.path = path;
            this.num = num;
        }
        
        public string path;
        
        public int num;
    }
}
