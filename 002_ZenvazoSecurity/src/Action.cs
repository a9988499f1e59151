using System;
using Zenvazo.Security.Rules;
using Zenvazo.Security.Rules.AuthorizationDataTableAdapters;

namespace Zenvazo.Security
{
    /// <summary>
    /// A named action of the application, as aspnet_Actions holds it.
    /// </summary>
    public class Action
    {
        public Guid ActionId { get; private set; }
        public string ActionName { get; private set; }

        public static Action Load(Guid actionId)
        {
            using (aspnet_ActionsTableAdapter ada = new aspnet_ActionsTableAdapter())
            {
                AuthorizationData.aspnet_ActionsRow row = ada.GetDataByActionId(actionId)[0];
                return new Action { ActionId = row.ActionId, ActionName = row.ActionName };
            }
        }
    }
}
