using System.Collections.Generic;

namespace CyraTor.Data.Repositories
{
    /// <summary>
    /// Responsible for handling the mapping between ATEntity/EntityModel
    /// </summary>
    public interface IModelMapper
    {
        /// <summary>
        /// Also inherited by the image and message repositories, so one call clears their data.
        /// </summary>
        void Clear();
        /// <summary>
        /// Returns the entity model for a string id.
        /// </summary>
        T GetEntityModel<T>(string id) where T : class;
        IEnumerable<T> GetEntityModelList<T>() where T : class;
    }
}
