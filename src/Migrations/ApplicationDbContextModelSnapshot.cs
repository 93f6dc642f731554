/*
 * Records an empty model for ApplicationDbContext, so migrations compare the current model against
 * nothing; the context suppresses the resulting pending-changes warning.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SistemaInventario.AccesoDatos.Data;
using SistemaInventario.Modelos;

#nullable disable

namespace SistemaInventario.AccesoDatos.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    internal class ApplicationDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
        }
    }
}
