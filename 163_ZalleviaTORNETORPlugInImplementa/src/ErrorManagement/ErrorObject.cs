using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement
{
    /// <summary>
    ///Klasse zum speichern der Fehlerobjekte
    /// </summary>
    public class ErrorObject
    {
        #region Properties

  		/// <summary>
        /// Configurable
		/// </summary>
        public bool Configurable { get; set; }

        /// <summary>
        /// Fehlernummer
        /// </summary>
        public int ErrorNumber { get; set; }

        /// <summary>
        /// Fehlername
        /// </summary>
        public string ErrorName { get; set; }
        /// <summary>
        /// Fehlerbeschreibung
        /// </summary>
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Beeinflußt die Fehlerbehandlung einge andere Fehler-Reaction?
        /// </summary>
        public bool AdjustabilityTornetor { get; set; }
        /// <summary>
        /// gibt an ob der Fehler von der gewählten Feldbus-Variante abhängig ist
        /// </summary>
        public string FieldbusDependecy { get; set; }
        /// <summary>
        /// min. Version der Cmmo-Firmware mit der der Fehler behandelt werden kann
        /// </summary>
        public string MinCmmoVersion { get; set; }
        /// <summary>
        /// min. Version des Eamca
        /// </summary>
        public string MinEmcaVersion { get; set; }
        /// <summary>
        /// Error Reaction as string
        /// </summary>
        public string ErrorReaction { get; set; }
        /// <summary>
        /// Sum of all Error Reaction Flags (1=Warning, 2=Off, 4=FinalStop, 8=Fault)
        /// </summary>
        public int ErrorReactionSum { get; set; }
        /// <summary>
        /// Initial Error Reaction
        /// </summary>
        public int InitializationErrorReaction { get; set; }
        /// <summary>
        /// Vorgabe einer Fehler-Reaction durch einen anderen Vorfall-Code gesetzt?
        /// </summary>
        public bool AdjustabilityErrorReaction { get; set; }
        /// <summary>
        /// Initial value for the Error Reaction Warning-Flag
        /// </summary>
        public bool InitializationErrorWarning { get; set; }
        /// <summary>
        /// Vorgabe der Fehler-Warnung durch einen anderen Vorfall-Code gesetzt?
        /// </summary>
        public bool AdjustabilityErrorWarning { get; set; }
        /// <summary>
        /// Initial value for the Error Reaction Ignore-Flag
        /// </summary>
        public bool InitializationIgnore { get; set; }
        /// <summary>
        /// Vorgabe der Fehler-Ignoration durch eine anderen Vorfall-Code gesetzt?
        /// </summary>
        public bool AdjustabilityIgnore { get; set; }
        /// <summary>
        /// Initial value for the Error Reaction Diagnosis Save-Flag
        /// </summary>
        public bool InitializationDiagnosisSave { get; set; }
        /// <summary>
        /// Vorgabe für die Abspeicherung der Fehler-Diagnose durch einen anderen Vorfall-Code gesetzt?
        /// </summary>
        public bool AdjustabilityDiagnosisSave { get; set; }
        /// <summary>
        /// Braucht ein Fehler mit Abspeicherung in die Diagnose eine Antwort
        /// (Q712:DiagOutputMessageConfirmation=0) bevor er abgespeichert wird
        /// </summary>
        public bool AcknowledgeErrorNecessaryBeforeSave { get; set; }
        /// <summary>
        /// ist der Fehler quitierbar?
        /// </summary>
        public bool Acknowlegeable { get; set; }

        #endregion
    }
}
