using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层字典值表
    /// </summary>
    public interface Idict_code_item
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.dict_code_item model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.dict_code_item model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.dict_code_item GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 根据当前操作人机构获取字典中心项列表(不包括当前机构的标记为系统的字典中心项)
        /// </summary>
        DataSet GetListByOrganid(string strWhere);

        /// <summary>
        /// 根据字典编号删除数据项
        /// </summary>
        bool DeleteCodeItemByCode(string codeId);

        /// <summary>
        /// 根据字典名称获取数据字典项
        /// </summary>
        DataSet GetCodeItemByCode(string codeName);

        /// <summary>
        /// 根据字典项的值获取中心项
        /// </summary>
        Model.Entity.dict_code_item GetModelByCodeValue(string code, string value);

        /// <summary>
        /// 根据字典项的名称获取中心项
        /// </summary>
        Model.Entity.dict_code_item GetModelByCodeName(string code, string itemName);
    }
}
