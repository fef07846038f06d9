// Stand-in for the scheduler's common web service (CommonBus): screen layouts, answered
// in-process from the SchedulerStore data set.
using System.Data;

namespace PELTANIX.VUE.Scheduler.UI.Service.Common
{
    public class CommonBus
    {
        /// <summary>
        /// The layout tables (LAYOUT, LAYOUTGROUP, TABLEFIELD, TABLEFIELDPROPERTY) stored for a
        /// report or tracking category, its subcategory and the category type.
        /// </summary>
        public DataSet GetUserInterfaceData(string categoryName, string subCategoryName, string categoryType)
        {
            return Scheduler.SchedulerBus.Layout(categoryName, subCategoryName, categoryType);
        }
    }
}
