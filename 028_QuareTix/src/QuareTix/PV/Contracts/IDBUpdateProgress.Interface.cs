using System.Collections.Generic;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// Interface desde la que poder llamar al diálogo de progreso de actualización
    /// </summary>
    public interface IDBUpdateProgress
    {
        /// <summary>
        /// Indica si el diálogo está visible en estos momentos
        /// </summary>
        bool IsDialogVisible { get; set; }
        /// <summary>
        /// Añade elementos a la lista de actualizaciones del diálogo
        /// </summary>
        /// <param name="pUpdateInfos">Lista de actualizaciones</param>
        void AddUpdateInfos(List<string> pUpdateInfos);
        /// <summary>
        /// Especifca que ya se ha terminado de hacer la actualización
        /// </summary>
        void UpdateTerminated();

        /// <summary>
        /// Shows the progress dialog. The leading underscore keeps it apart from Form.ShowDialog,
        /// so a form implementing this interface gets no name clash.
        /// </summary>
        void _ShowDialog();
    }
}
