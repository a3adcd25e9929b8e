namespace RalroNia.Languages {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Language {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Language() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalroNia.Languages.Language", typeof(Language).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réponse.
        /// </summary>
        public static string Alerter_Answer {
            get {
                return ResourceManager.GetString("Alerter_Answer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync Lite - Complément.
        /// </summary>
        public static string Application_Name {
            get {
                return ResourceManager.GetString("Application_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string Button_Cancel {
            get {
                return ResourceManager.GetString("Button_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        public static string Button_Ok {
            get {
                return ResourceManager.GetString("Button_Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appeler.
        /// </summary>
        public static string Conversation_Contact_Call {
            get {
                return ResourceManager.GetString("Conversation_Contact_Call", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer un email.
        /// </summary>
        public static string Conversation_Contact_SendEmail {
            get {
                return ResourceManager.GetString("Conversation_Contact_SendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact.
        /// </summary>
        public static string Conversation_Contact_Title {
            get {
                return ResourceManager.GetString("Conversation_Contact_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison.
        /// </summary>
        public static string Conversation_Delivered {
            get {
                return ResourceManager.GetString("Conversation_Delivered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours..
        /// </summary>
        public static string Conversation_Established {
            get {
                return ResourceManager.GetString("Conversation_Established", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attente.
        /// </summary>
        public static string Conversation_Held {
            get {
                return ResourceManager.GetString("Conversation_Held", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string Conversation_Information_Address {
            get {
                return ResourceManager.GetString("Conversation_Information_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses.
        /// </summary>
        public static string Conversation_Information_Addresses {
            get {
                return ResourceManager.GetString("Conversation_Information_Addresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liens.
        /// </summary>
        public static string Conversation_Information_Links {
            get {
                return ResourceManager.GetString("Conversation_Information_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres.
        /// </summary>
        public static string Conversation_Information_Others {
            get {
                return ResourceManager.GetString("Conversation_Information_Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information.
        /// </summary>
        public static string Conversation_Information_Title {
            get {
                return ResourceManager.GetString("Conversation_Information_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appel.
        /// </summary>
        public static string ConversationButton_Alternate {
            get {
                return ResourceManager.GetString("ConversationButton_Alternate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conférence.
        /// </summary>
        public static string ConversationButton_Conference {
            get {
                return ResourceManager.GetString("ConversationButton_Conference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transférer.
        /// </summary>
        public static string ConversationButton_Forward {
            get {
                return ResourceManager.GetString("ConversationButton_Forward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raccrocher.
        /// </summary>
        public static string ConversationButton_HangUp {
            get {
                return ResourceManager.GetString("ConversationButton_HangUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attente.
        /// </summary>
        public static string ConversationButton_Hold {
            get {
                return ResourceManager.GetString("ConversationButton_Hold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décrocher.
        /// </summary>
        public static string ConversationButton_PickUp {
            get {
                return ResourceManager.GetString("ConversationButton_PickUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reconnecter.
        /// </summary>
        public static string ConversationButton_Reconnect {
            get {
                return ResourceManager.GetString("ConversationButton_Reconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter.
        /// </summary>
        public static string ConversationButton_Unhold {
            get {
                return ResourceManager.GetString("ConversationButton_Unhold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail de l&apos;appel.
        /// </summary>
        public static string ConversationWindow_Title {
            get {
                return ResourceManager.GetString("ConversationWindow_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprise.
        /// </summary>
        public static string InfoCard_Company {
            get {
                return ResourceManager.GetString("InfoCard_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact inconnu.
        /// </summary>
        public static string InfoCard_ContactUnknow {
            get {
                return ResourceManager.GetString("InfoCard_ContactUnknow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiche annuaire.
        /// </summary>
        public static string InfoCard_Directory {
            get {
                return ResourceManager.GetString("InfoCard_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiche Outlook.
        /// </summary>
        public static string InfoCard_OutlookCard {
            get {
                return ResourceManager.GetString("InfoCard_OutlookCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string InfoCard_Username {
            get {
                return ResourceManager.GetString("InfoCard_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecté.
        /// </summary>
        public static string Information_Connected {
            get {
                return ResourceManager.GetString("Information_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déconnecté.
        /// </summary>
        public static string Information_Disconnected {
            get {
                return ResourceManager.GetString("Information_Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string Information_Error {
            get {
                return ResourceManager.GetString("Information_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le logiciel Microsoft Lync n&apos;est pas démarré.
        /// </summary>
        public static string Information_LyncNotRunning {
            get {
                return ResourceManager.GetString("Information_LyncNotRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync Lite est correctement connecté au serveur.
        /// </summary>
        public static string Information_SELDAREXCorrectlyConnected {
            get {
                return ResourceManager.GetString("Information_SELDAREXCorrectlyConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync Lite est connecté à Microsoft Lync.
        /// </summary>
        public static string Information_SELDAREXLyncConnected {
            get {
                return ResourceManager.GetString("Information_SELDAREXLyncConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync Lite n&apos;est pas connecté à Microsoft Lync.
        /// </summary>
        public static string Information_SELDAREXNotConnected {
            get {
                return ResourceManager.GetString("Information_SELDAREXNotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inconnu.
        /// </summary>
        public static string Information_Unknown {
            get {
                return ResourceManager.GetString("Information_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Note.
        /// </summary>
        public static string Lync_Statut_Note {
            get {
                return ResourceManager.GetString("Lync_Statut_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La connexion est impossible, Lync Lite n&apos;est pas installé sur le serveur. Veuillez le contacter.
        /// </summary>
        public static string Message_ConnectionImpossible {
            get {
                return ResourceManager.GetString("Message_ConnectionImpossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;êtes pas autorisé à utiliser cette application.
        /// </summary>
        public static string Message_NotAuthorize {
            get {
                return ResourceManager.GetString("Message_NotAuthorize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, vous n&apos;utiliserez plus le complément ACD et vos paramètres ne seront pas sauvegardés, êtes vous sûre.
        /// </summary>
        public static string Message_Quit {
            get {
                return ResourceManager.GetString("Message_Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le logiciel doit relancer afin d&apos;appliquer les nouveaux paramètres.
        /// </summary>
        public static string Message_Restart {
            get {
                return ResourceManager.GetString("Message_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous quitter la fenêtre sans enregistrer vos modifications.
        /// </summary>
        public static string Message_SaveChange {
            get {
                return ResourceManager.GetString("Message_SaveChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        public static string NotifyIcon_Parameters {
            get {
                return ResourceManager.GetString("NotifyIcon_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter.
        /// </summary>
        public static string NotifyIcon_Quit {
            get {
                return ResourceManager.GetString("NotifyIcon_Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter.
        /// </summary>
        public static string OptionsWindow_Action_Quit {
            get {
                return ResourceManager.GetString("OptionsWindow_Action_Quit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relancer le logiciel superviseur.
        /// </summary>
        public static string OptionsWindow_Actions_RestartSupervision {
            get {
                return ResourceManager.GetString("OptionsWindow_Actions_RestartSupervision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions.
        /// </summary>
        public static string OptionsWindow_Actions_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Actions_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string OptionsWindow_Connection_Password {
            get {
                return ResourceManager.GetString("OptionsWindow_Connection_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du serveur.
        /// </summary>
        public static string OptionsWindow_Connection_Servername {
            get {
                return ResourceManager.GetString("OptionsWindow_Connection_Servername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion au serveur.
        /// </summary>
        public static string OptionsWindow_Connection_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Connection_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string OptionsWindow_Connection_Username {
            get {
                return ResourceManager.GetString("OptionsWindow_Connection_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, la version de Lync Lite Server est plus vieille que celle de votre ordinateur, veuillez le contacter.
        /// </summary>
        public static string OptionsWindow_ErrorVersion_Information {
            get {
                return ResourceManager.GetString("OptionsWindow_ErrorVersion_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, la version de votre Lync Lite est plus vieille que celle de votre ordinateur, veuillez la mettre à jour.
        /// </summary>
        public static string OptionsWindow_ErrorVersion_SeldarexServer {
            get {
                return ResourceManager.GetString("OptionsWindow_ErrorVersion_SeldarexServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro interne.
        /// </summary>
        public static string OptionsWindow_Info_Number {
            get {
                return ResourceManager.GetString("OptionsWindow_Info_Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du serveur.
        /// </summary>
        public static string OptionsWindow_Info_Servername {
            get {
                return ResourceManager.GetString("OptionsWindow_Info_Servername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations.
        /// </summary>
        public static string OptionsWindow_Info_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Info_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string OptionsWindow_Info_Username {
            get {
                return ResourceManager.GetString("OptionsWindow_Info_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat.
        /// </summary>
        public static string OptionsWindow_Lync_State {
            get {
                return ResourceManager.GetString("OptionsWindow_Lync_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync.
        /// </summary>
        public static string OptionsWindow_Lync_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Lync_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A propos.
        /// </summary>
        public static string OptionsWindow_Menu_About {
            get {
                return ResourceManager.GetString("OptionsWindow_Menu_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion.
        /// </summary>
        public static string OptionsWindow_Menu_Connection {
            get {
                return ResourceManager.GetString("OptionsWindow_Menu_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations.
        /// </summary>
        public static string OptionsWindow_Menu_Informations {
            get {
                return ResourceManager.GetString("OptionsWindow_Menu_Informations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        public static string OptionsWindow_Menu_Parameters {
            get {
                return ResourceManager.GetString("OptionsWindow_Menu_Parameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir la fiche d&apos;un contact lors d&apos;un clique sur l&apos;icône.
        /// </summary>
        public static string OptionsWindow_Parameters_ClickOpenCard {
            get {
                return ResourceManager.GetString("OptionsWindow_Parameters_ClickOpenCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langage.
        /// </summary>
        public static string OptionsWindow_Parameters_Language {
            get {
                return ResourceManager.GetString("OptionsWindow_Parameters_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer la fenêtre au démarrage.
        /// </summary>
        public static string OptionsWindow_Parameters_RunWindowStartup {
            get {
                return ResourceManager.GetString("OptionsWindow_Parameters_RunWindowStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comportements.
        /// </summary>
        public static string OptionsWindow_Parameters_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Parameters_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement du fichier des paramètres..
        /// </summary>
        public static string OptionsWindow_Saving {
            get {
                return ResourceManager.GetString("OptionsWindow_Saving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénement.
        /// </summary>
        public static string OptionsWindow_Statut_Event {
            get {
                return ResourceManager.GetString("OptionsWindow_Statut_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string OptionsWindow_Statut_Phone {
            get {
                return ResourceManager.GetString("OptionsWindow_Statut_Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string OptionsWindow_Statut_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Statut_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lync Lite.
        /// </summary>
        public static string OptionsWindow_Title {
            get {
                return ResourceManager.GetString("OptionsWindow_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privé.
        /// </summary>
        public static string SeldarexPrivate {
            get {
                return ResourceManager.GetString("SeldarexPrivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Public.
        /// </summary>
        public static string SeldarexPublic {
            get {
                return ResourceManager.GetString("SeldarexPublic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur.
        /// </summary>
        public static string SeldarexUsers {
            get {
                return ResourceManager.GetString("SeldarexUsers", resourceCulture);
            }
        }
    }
}
