/*
 * Contract for a disposable conversation entry keyed by CcoId and ConnectionId, exposing a display
 * title, a string-parameter action command and a generic connection, with Update overloads taking
 * a connection or a CCo object.
 */
using System;
using RalroNia.Tools;

namespace RalroNia.TWS
{
    public interface IConversation : IDisposable
    {
        #region Properties

        string CcoId
        { get; set; }

        string ConnectionId
        { get; set; }

        string DisplayTitle
        { get; set; }

        DelegateCommand<string> Command_ActionCall
        { get; }

        Telvirex.TWS.GenericClass.CGenericConnection GenericConnection
        { get; set; }

        bool Updated
        { get; set; }
        #endregion Properties
        #region Methods

        void Update(Telvirex.TWS.GenericClass.CGenericConnection genericConnection);

        void Update(Telvirex.TWS.GenericClass.CGenericCCo genericCCo);

        /// <summary>
        /// One public Dispose method in an implementing class satisfies both this member and
        /// IDisposable.Dispose.
        /// </summary>
        void Dispose();

        #endregion Methods
    }
}
