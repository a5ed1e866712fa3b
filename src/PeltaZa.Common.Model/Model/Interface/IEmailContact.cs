/*
 * Contract pairing a display name and address with an EmailContactType.
 */
using System;

namespace PeltaZa.Common.Model.Model.Interface
{
    public interface IEmailContact
    {
        string Name { get; set; }
        string EmailAddress { get; set; }
        EmailContactType Type { get; set; }
    }
}
