/*
 * Entity of the Bodegas set: database-numbered Id, an optional length-capped Descripcion, and
 * creation and update audit fields.
 */
using System;

namespace SistemaInventario.Modelos
{
    public class Bodega
    {
        public int Id { get; set; }

        public string Descripcion { get; set; }

        // Auditoria
        public string UsuarioCreacion { get; set; }

        public DateTime FechaCreacion { get; set; }

        public string UsuarioActualizacion { get; set; }

        public DateTime FechaActualizacion { get; set; }
    }
}
