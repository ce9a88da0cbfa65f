/*
 * Marks a model that carries a settable Guid Id.
 */
using System;
namespace MelsaTo.Models
{
    public interface IIdentified
    {
        Guid Id { get; set; }
    }
}
