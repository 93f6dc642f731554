using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System.Reflection;
using SistemaInventario.Modelos;  // Necesario para la entidad Bodega

namespace SistemaInventario.AccesoDatos.Data
{
    public class ApplicationDbContext : IdentityDbContext
    {
        // DbSet para Bodega
        public DbSet<Bodega> Bodegas { get; set; }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Runs first so the Identity user and role tables are mapped before this assembly's
            // configurations adjust the model.
            base.OnModelCreating(builder);

            // Aplica todas las configuraciones de entidades encontradas en este assembly
            builder.ApplyConfigurationsFromAssembly(Assembly.GetExecutingAssembly());
        }
    }
}
