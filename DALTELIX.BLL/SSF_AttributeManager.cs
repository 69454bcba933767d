/*
 * Business-layer access to attribute records, forwarding each call to SSF_AttributeService. It
 * covers add, delete by object, by id, by type id or by an id list, modify, and lookups by id,
 * name or type. Two methods give their own meaning to the service calls: GetSSF_Attributedef asks
 * for type 0, and GetSSF_AttributeTypeId uses a separate by-type-id service method.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_AttributeManager
    {
        
        /// <summary>
        /// 添加SSF_Attribute
        /// </summary>
        /// <param name="sSF_Attribute"></param>
        public static SSF_Attribute AddSSF_Attribute(SSF_Attribute sSF_Attribute)
        {
            // Returns the object the service hands back after the insert, which callers can read
            // for the stored values.
            return SSF_AttributeService.AddSSF_Attribute(sSF_Attribute);
        }    
       
        /// <summary>
        /// 删除SSF_Attribute
        /// </summary>
        /// <param name="sSF_Attribute"></param>
        public static void DeleteSSF_Attribute(SSF_Attribute sSF_Attribute)
        {
            SSF_AttributeService.DeleteSSF_Attribute(sSF_Attribute);
        }   

        /// <summary>
        /// 删除SSF_Attribute
        /// </summary>
        /// <param name="id"></param>
        public static int DeleteSSF_AttributeById(int id)
        {
            // Passes on the service's int result, so callers can test for a deletion; the object
            // overload above returns nothing.
            return SSF_AttributeService.DeleteSSF_AttributeById(id);
        }

        /// <summary>
        /// 根据类型ID删除属性信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteSSF_AttributeByTypeId(int id)
        {
            // Removes attributes by their type id, not their own id; callers pass the type's key.
            return SSF_AttributeService.DeleteSSF_AttributeByTypeId(id);
        }
        
        /// <summary>
        /// 修改SSF_Attribute
        /// </summary>
        /// <param name="sSF_Attribute"></param>
        public static void ModifySSF_Attribute(SSF_Attribute sSF_Attribute)
        {
            SSF_AttributeService.ModifySSF_Attribute(sSF_Attribute);
        }
        
        /// <summary>
        /// 获取所有SSF_Attributes
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Attribute> GetAllSSF_Attributes()
        {
            return SSF_AttributeService.GetAllSSF_Attributes();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_Attribute
        /// </summary>
        /// <returns></returns>
        public static SSF_Attribute GetSSF_AttributeById(int id)
        {
            return SSF_AttributeService.GetSSF_AttributeById(id);
        }

        /// <summary>
        /// 根据类别获取属性信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static IList<SSF_Attribute> GetGetSSF_AttributesByType(int typeid)
        {
            // The name repeats Get; it mirrors the service method it calls and must stay as is for
            // callers.
            return SSF_AttributeService.GetGetSSF_AttributesByType(typeid);
        }

        /// <summary>
        /// 获取全局属性
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Attribute> GetSSF_Attributedef()
        {
            // Global attributes are read as the attributes stored under type id 0, so a type that
            // really had id 0 would be mixed in with them.
            return SSF_AttributeService.GetGetSSF_AttributesByType(0);
        }

        public static SSF_Attribute GetSSF_AttributeByName(string name)
        {
            return SSF_AttributeService.GetSSF_AttributeByName(name);
        }

        public static int GetMaxId()
        {
            // Returns the service's maximum attribute id as an int.
            return SSF_AttributeService.GetMaxId();
        }

        public static int DeleteSSF_AttributeByIdList(int PId, string idlist)
        {
            // PId and the id list string are passed through unchanged; their format is whatever
            // the service expects.
            return SSF_AttributeService.DeleteSSF_AttributeByIdList(PId, idlist);
        }

        /// <summary>
        /// 根据typeid获取属性实体
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static IList<SSF_Attribute> GetSSF_AttributeTypeId(int typeid)
        {
            // Calls GetGetSSF_AttributesByTypeId, a different service method from the one behind
            // GetGetSSF_AttributesByType, so the two lookups may not return the same rows.
            return SSF_AttributeService.GetGetSSF_AttributesByTypeId(typeid);
        }
    }
}
