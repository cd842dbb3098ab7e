using System;

namespace SolterixGuiViews
{
    /// <summary>The ribbon of the host window, as views and the controller drive it.</summary>
    public interface ICommandBar
    {
        void InvokeInUiThread(Action action);

        void RibbonPageSetVisible(bool visible);

        void HideAllRibbonGroups();

        void RibbonGroupSetVisible(int groupId, bool visible);

        void SetBarItemEnabled(CommandBarItemId commandId, bool enabled);

        void SetBarItemVisible(CommandBarItemId commandId, bool visible);
    }

    /// <summary>
    /// The ribbon items' Tag values: 100xx modules, 102xx spam queue, 103xx CISS queue, 104xx mail
    /// depot, 105xx mail sealer.
    /// </summary>
    public enum CommandBarItemId
    {
        OutgoingQueue = 10001,
        SpamQueue = 10002,
        CissQueue = 10003,
        MailDepot = 10004,
        MailSealer = 10005,
        Settings = 10006,
        Logout = 10007,
        SpamShowMail = 10201,
        SpamDeliverMenu = 10202,
        SpamDeliver = 10203,
        SpamDeliverWhitelistAddress = 10204,
        SpamDeliverWhitelistDomain = 10205,
        SpamDelete = 10206,
        SpamSelectDeputy = 10207,
        CissShowMail = 10301,
        CissDeliverMenu = 10302,
        CissDeliver = 10303,
        CissDeliverWhitelistAddress = 10304,
        CissDeliverWhitelistDomain = 10305,
        CissDelete = 10306,
        CissSelectDeputy = 10307,
        MailDepotAdvancedSearch = 10401,
        MailDepotSelectDeputies = 10405,
        MailDepotDeliver = 10406,
        MailDepotForward = 10407,
        MailDepotSaveMessage = 10408,
        MailDepotSaveMailSealerMessage = 10409,
        MailDepotHistory = 10410,
        MailDepotStartAudit = 10411,
        MailDepotFinishAudit = 10412,
        MailDepotCategoryVoting = 10413,
        MailDepotShowMail = 10414,
        MailSealerAddPassphrase = 10501,
        MailSealerEditPassphrase = 10502,
        MailSealerDeletePassphrase = 10503
    }

    /// <summary>Takes the ribbon's clicks and drives the ribbon through ICommandBar.</summary>
    public class CommandBarController
    {
        public static CommandBarController Instance { get; } = new CommandBarController();

        public ICommandBar CommandBar { get; set; }

        /// <summary>
        /// A module button shows its module's ribbon group (group id = command id - 10000) and hides
        /// the other queue groups; Logout ends the appliance session. The other commands belong to
        /// views this program does not hold, and do nothing here.
        /// </summary>
        public void OnCommandBarClick(int commandId)
        {
            switch ((CommandBarItemId)commandId)
            {
                case CommandBarItemId.OutgoingQueue:
                    CommandBar.HideAllRibbonGroups();
                    break;
                case CommandBarItemId.SpamQueue:
                case CommandBarItemId.CissQueue:
                case CommandBarItemId.MailDepot:
                case CommandBarItemId.MailSealer:
                    CommandBar.HideAllRibbonGroups();
                    CommandBar.RibbonGroupSetVisible(commandId - 10000, true);
                    break;
                case CommandBarItemId.Logout:
                    App.Instance.Logout();
                    break;
            }
        }
    }
}
