/*
 * Stores ErpInfo entries: SaveOrUpdate takes a whole record, while SetActive and Remove select one
 * by tax number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLor.Models;

namespace MelbeLor.Services.Interfaces
{
    public interface ISettingService
    {
        Task<WsResult> SaveOrUpdate(ErpInfo erpInfo);
        Task<List<ErpInfo>> GetAll();
        Task<WsResult> SetActive(string taxNo);
        Task<WsResult> Remove(string taxNo);
        Task<WsResult> RemoveAll();
    }
}
