using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SistemaInventario.AccesoDatos.Data;

namespace SistemaInventario.AccesoDatos.Migrations
{
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20250907025636_AgregarBodegaMigracion")]
    public class AgregarBodegaMigracion : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Fixed UTC instant built the same way as the HasData seed, so the inserted row
            // matches what the model expects.
            var now = DateTime.SpecifyKind(
                new DateTime(2025, 9, 6, 20, 56, 35, 385, DateTimeKind.Utc).AddTicks(80),
                DateTimeKind.Utc);

            // Inserts the Bodega row with Id 1; this fails if a row with that key already exists.
            migrationBuilder.InsertData(
                table: "Bodega",
                columns: new[] { "Id", "Descripcion", "FechaActualizacion", "FechaCreacion", "UsuarioActualizacion", "UsuarioCreacion" },
                values: new object[] { 1, "Bodega principal", now, now, null, null }
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
