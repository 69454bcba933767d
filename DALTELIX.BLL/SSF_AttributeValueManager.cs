/*
 * Business-layer access to attribute values, the per-attribute or per-product values attached to
 * attributes. Every method forwards its arguments unchanged to SSF_AttributeValueService and
 * returns its result. There are several delete routes: by object, by id, by attribute id and by an
 * id list under a parent id. Lookups go by id, by attribute id, by name plus type, and by
 * attribute plus product. Nothing here checks inputs or relates one call to another; the service
 * does all of that.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_AttributeValueManager
    {
        
        /// <summary>
        /// 添加SSF_AttributeValue
        /// </summary>
        /// <param name="sSF_AttributeValue"></param>
        public static SSF_AttributeValue AddSSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            // Returns the service's object for the new row, so callers can read what was stored.
            return SSF_AttributeValueService.AddSSF_AttributeValue(sSF_AttributeValue);
        }    
       
        /// <summary>
        /// 删除SSF_AttributeValue
        /// </summary>
        /// <param name="sSF_AttributeValue"></param>
        public static void DeleteSSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            SSF_AttributeValueService.DeleteSSF_AttributeValue(sSF_AttributeValue);
        }   

        /// <summary>
        /// 删除SSF_AttributeValue
        /// </summary>
        /// <param name="id"></param>
        public static int DeleteSSF_AttributeValueById(int id)
        {
            // Only the id-based delete returns the service's int result; the object overload
            // returns nothing.
            return SSF_AttributeValueService.DeleteSSF_AttributeValueById(id);
        }
        
        /// <summary>
        /// 修改SSF_AttributeValue
        /// </summary>
        /// <param name="sSF_AttributeValue"></param>
        public static void ModifySSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            SSF_AttributeValueService.ModifySSF_AttributeValue(sSF_AttributeValue);
        }
        
        /// <summary>
        /// 获取所有SSF_AttributeValues
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_AttributeValue> GetAllSSF_AttributeValues()
        {
            return SSF_AttributeValueService.GetAllSSF_AttributeValues();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_AttributeValue
        /// </summary>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeValueById(int id)
        {
            return SSF_AttributeValueService.GetSSF_AttributeValueById(id);
        }
        /// <summary>
        /// 根据属性ID获取属性值集合
        /// </summary>
        /// <param name="attId"></param>
        /// <returns></returns>
        public static IList<SSF_AttributeValue> GetSSF_AttributeValuesByAttId(int attId)
        {
            // Returns every value stored under one attribute id; the list order is set by the
            // service.
            return SSF_AttributeValueService.GetSSF_AttributeValuesByAttId(attId);
        }

        /// <summary>
        /// 获取属性值ByName and TypeId
        /// </summary>
        /// <param name="name"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeByNameAndType(string name, int typeId)
        {
            // Despite the name, this returns an attribute value, looked up by its name within one
            // type id.
            return SSF_AttributeValueService.GetSSF_AttributeByNameAndType(name, typeId);
        }
        /// <summary>
        /// 根据属性ID和产品Id获取属性值集合
        /// </summary>
        /// <param name="AttId"></param>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeValuesByProIdAndAttId(int AttId,int proId)
        {
            // Returns a single value, not a collection, for one attribute on one product;
            // arguments go in attribute-then-product order.
            return SSF_AttributeValueService.GetSSF_AttributeValuesByProIdAndAttId(AttId, proId);
        }

        public static int DeleteSSF_AttributeValueByIdList(int PId, string idlist)
        {
            // PId and the id list string are passed straight through; their format is set by the
            // service.
            return SSF_AttributeValueService.DeleteSSF_AttributeValueByIdList(PId, idlist);
        }

        /// <summary>
        /// 根据attId删除属性值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteSSF_AttributeValueByAttId(int id)
        {
            // Deletes by attribute id, so every value under that attribute is in scope, not one
            // value row.
            return SSF_AttributeValueService.DeleteSSF_AttributeValueByAttId(id);
        }

        /// <summary>
        /// 根据Id获取一个属性值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeMoreValueById(string id)
        {
            // Takes the id as a string, unlike GetSSF_AttributeValueById, and forwards it
            // unconverted.
            return SSF_AttributeValueService.GetSSF_AttributeMoreValueById(id);
        }

        
    }
}
