using System;

namespace PeltaZa.Common.Model.Model
{
    /// <summary>
    /// Type de banque : interne ou non
    /// </summary>
    public enum TypeEnum
    {
        /// <summary>
        /// Default with no import type. It is numbered 0 because it is declared first.
        /// </summary>
        Nothing,

        /// <summary>
        /// On importe le fichier contenant des rejets de paiements
        /// </summary>
        Bank,

        /// <summary>
        /// On importe les rejets de paiements déjà réconciliés sous forme de règlement 
        /// pouvant être réimportés dans PeltaZa
        /// </summary>
        Intern,
    }
}
