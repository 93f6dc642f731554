/*
 * Maps the Bodega entity to the Bodega table keyed by Id, with an optional Descripcion of at most
 * 500 characters and optional creator and updater fields. It also seeds one row with Id 1. EF Core
 * applies this configuration when building the model; for example, the context does so by scanning
 * its assembly.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SistemaInventario.Modelos;

namespace SistemaInventario.AccesoDatos.Configuracion
{
    public class BodegaConfiguracion : IEntityTypeConfiguration<Bodega>
    {
        public void Configure(EntityTypeBuilder<Bodega> builder)
        {
            // Nombre de la tabla
            builder.ToTable("Bodega");

            // Clave primaria
            builder.HasKey(e => e.Id);

            // Propiedades
            builder.Property(e => e.Descripcion)
                   .IsRequired(false)
                   .HasMaxLength(500);

            builder.Property(e => e.UsuarioCreacion)
                   .IsRequired(false);

            builder.Property(e => e.UsuarioActualizacion)
                   .IsRequired(false);

            // Seeder: registro inicial
            var now = new DateTime(2025, 9, 6, 20, 56, 35, 385, DateTimeKind.Utc).AddTicks(80);

            // The seed timestamp is a fixed value rather than the current time, so the seed row
            // looks the same on every build. A value that changed on each build would make EF Core
            // treat the row as modified.
            builder.HasData(new Bodega()
            {
                Id = 1,
                Descripcion = "Bodega principal",
                UsuarioCreacion = null,
                FechaCreacion = now,
                UsuarioActualizacion = null,
                FechaActualizacion = now
            });
        }
    }
}
