/*
 * Deep-copies a list by serializing it to JSON and back, so only state that Newtonsoft.Json
 * serializes survives the copy.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Reptil.util
{
    public class CollectUtil
    {
        /// <summary> 方法功能:实现对象的深拷贝 
        /// </summary> 参数:List<T>原对象 
        /// <returns>克隆对象</returns>
        public static List<T> Clone<T>(object list)
        {
            string json = JsonConvert.SerializeObject(list);
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
    }
}
