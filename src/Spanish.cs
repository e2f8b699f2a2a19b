/*
 * Supplies Spanish text for the program by position: a caller passes a whole-number index and gets
 * back the string stored at that slot of a fixed table. The table is filled when an instance is
 * created and is only read afterward, so the same index always returns the same text. The lookup
 * does no checking of its own, so the valid range of indexes is set only by the table's length.
 * Most slots hold whole labels, prompts and report headings, but some are fragments with leading
 * or trailing spaces or embedded line breaks, meant to be joined with other text before display.
 */
using System;

namespace DL5c
{
    /// <summary>
    /// Holds no state besides the message table and has no constructor, so every instance answers
    /// every index the same way. With no access modifier the class is internal, visible only inside
    /// its own assembly. The table is an instance field with an initializer, so each new instance
    /// allocates and fills its own array. Keeping one instance for repeated lookups avoids
    /// rebuilding it.
    /// </summary>
    class Spanish
    {
        /// <summary>
        /// Returns the entry at position Inx as stored, with no translation, fallback or formatting
        /// applied. For example, GetMessage(3) gives "Salvar" and GetMessage(8) gives "&lt;&lt;
        /// Atrás", where the angle brackets are part of the text. Entries such as " Puntos de
        /// registro" or "a " carry their spaces on purpose, so trimming the result changes how the
        /// joined text reads. The entry that begins "Labio Inicial:" holds four lines separated by
        /// "\n", so whatever displays it must handle line breaks.
        /// </summary>
        public String GetMessage(int Inx)
        {
            // Reads the array directly, so a negative Inx, or one equal to or greater than the
            // table length, throws IndexOutOfRangeException instead of returning a default string.
            // Callers have to keep their indexes inside the table. Because the index is the only
            // key, any change in the number or order of entries changes which text every later
            // index returns.
            return strMessage[Inx];
        }

        /// <summary>
        /// Each position must hold the same message as the same position in the other language
        /// tables. Do not renumber or insert entries without checking every caller.
        /// </summary>
        private String[] strMessage = {
        "Menu"                                                                          //   0
        , "Salida"                                                                      //   1
        , "Ajustes"                                                                     //   2
        , "Salvar"                                                                      //   3
        , "Cancelar"                                                                    //   4
        , "Lenguaje"                                                                    //   5
        , "Configuración"                                                               //   6
        , "Operador"                                                                    //   7
        , "<< Atrás"                                                                    //   8
        , "Próximo >>"                                                                  //   9
        , "Permite cambiar a Inglés"													//  10
        , "Cambiar fecha y hora"                                                        //  11

        // Labels for the different controls/boxes on column 1
        , "ID #:"                                                                       //  12 // Need # because of accelerator symbol
        , "Trabajo #:"                                                                  //  13 // Need # because of accelerator symbol
        , "Fusión #:"                                                                   //  14 // Need # because of accelerator symbol
        , "Máquina"                                                                     //  15
        , "ID:"                                                                         //  16 // as opposed to "" which isn't accepted by MFC
        , "Modelo:"                                                                     //  17
        , "Area de Pistón:"                                                             //  18
        , "No Listado"                                                                  //  19

        , "Proceso"                                                                     //  20
        , "Tipo de Fusión:"                                                             //  21
        , "Especificación:"                                                             //  22
        , "Calentador"                                                                  //  23
        , "Fusión de Tope"                                                              //  24
        , "Fusión de Silleta"                                                           //  25
        , "Fusión Doble Pared"                                                          //  26
        , "ASTM Standard F2620"                                                         //  27
        , "ISO 21307 Simple PI alta"                                                    //  28
        , "ISO 21307 Simple PI baja"                                                    //  29
        , "ISO 21307 Doble PI baja"                                                     //  30
        , "British Gas PE100/PE80"                                                      //  31
        , "British Profuse"                                                             //  32
        , "British Water PE100/PE80"                                                    //  33

        , "Unidades de Presion:"                                                        //  34
        , "Unidades de Temperatura:"                                                    //  35
        , "Material:"                                                                   //  36
        , "Tamaño:"                                                                     //  37
        , "Espesor de Pared:"                                                           //  38
        , "Presiones Interfaciales"                                                     //  39

        // Different messages on fusion report
        , "Inicial"																		//  40 "Melt-In"
        , "Calent.."																	//  41 Heating
        , "Fusión"                                                                      //  42 "Fusion"
        , "Enfriamiento"																//  43 "Cooling"
        , "Tubería"                                                                     //  44 "Pipe"

        // Storage Drive
        , "Próximamente..."                                                             //  45
        , "Esta función sera implementada en un futuro próximo."                        //  46
        , "Notas (Opcional)"                                                            //  47
        , "Se pueden adicionar mas caractéres despues de realizar la fusión."           //  48
        , "Numero de caractéres restantes: "                                            //  49

        // Drag
        , "Presión de Arrastre"                                                         //  50 "Drag Pressure "
        , "Arrastre"                                                                    //  51 "Set Drag:"
        , "a "                                                                          //  52
        , "Calculado"                                                                   //  53 "to Showing"
        , "Siga el procedimiento correcto para determinar el arastre\n luego pulse\n\"Arrastre: a " //54
        , "\n para presión de arrastre por defecto.\no pulse\n\"Arrastre: Calculado\""  //  55 

        , "Preparación"                                                                 //  56
        , "Labio Inicial:\nCalentamiento:\nFusión:\nEnfriamiento:"                      //  57 Plural
        , "Pulse \"Registro > Inicio\" Para comenzar el registro, luego cierre el carro de mordazas para calentar la tuberia."// 58 "Push \"Record > Start\" To begin recording, then close carriage to heat pipe."
        , "Registrando..."                                                              //  59 "Recording..."
        , "Transcurrido "																//  60 "Elapsed"
        , "Reiniciar Cronómetro"														//  61 "Reset Stopwatch"
        , "Parar"																		//  62 "Stop" 
        , "Si"                                                                          //  63 "Yes"

        , " Puntos de registro"                                                         //  64 "Data Points"
        , "Registro..."                                                                 //  65 "Record..."
        , "Iniciar"                                                                     //  66

        , "Reporte de Fusión"                                                           //  67 "Fusion Report w/o QR Code"
        , "Reporte"                                                                     //  68

        , "Licencia del Software"                                                       //  69
        , "Introduzca abajo el numero de licencia de 20-caracteres en grupos de 5 caracteres:"//70
        , "Si no posee el numero de licencia, por favor contacte a AlreTix y proporcione el numero de serial: "//71

        , "Acerca de"                                                                   //  72 "About"
        , "Copyright"                                                                   //  73
        , "Reportes de Fusión"                                                          //  74 "Fusion Reports"
        , "Abrir/Cerrar:"                                                               //  75 "Open/Closed"
        , "Trabajo"                                                                     //  76
        , "Fusión"                                                                      //  77
        , "Por"                                                                         //  78 "fused"
        , "en"                                                                          //  79
        , "a las"                                                                       //  80 "at"
        , "Fecha/Hora: "                                                                //  81
        , "Fusión No.: "                                                                //  82
        , "Trabajo No.: "                                                               //  83
        , "Operador: "                                                                  //  84
        , "Maq. ID: "                                                                   //  85
        , "Modelo: "                                                                    //  86
        , "Area del Pistón: "                                                           //  87
        , "Tubería: "                                                                   //  88
        , "Página"                                                                      //  89
        , "Notas"                                                                       //  90
        , "Presiones"                                                                   //  91
        , " y tiempos"                                                                  //  92
        , "PIF"                                                                         //  93
        , "Recomendadas"                                                                //  94
        , "Computador: "                                                                //  95
        , "Software: "                                                                  //  96
        , "Firmware: "                                                                  //  97
        , "Calibración: "                                                               //  98

        , "Gráfico Inicial"                                                             //  99
        , "Rango"                                                                       // 100
        , "Gráfico Retirada del Calentador (Ubicación Estimada)"                        // 101
        , "Gráfico Resumen"                                                             // 102
        , "puntos de registro"															// 103
        , "Minutos"                                                                     // 104
        , "Segundos"                                                                    // 105

        , "Abrir..."                                                                    // 106
        , "Fin"                                                                         // 107
        , "Añadir Anotaciones"                                                          // 108
        , "Una vez añadidas, las anotaciones no podrán ser modificadas o elimindas."    // 109
        , "Puede adicionar"                                                             // 110
        , "caracteres"                                                                  // 111
        , "Esta seguro que desea descartar la anotaciones recien introducidas?"         // 112
        , "Por Favor Confirmar"                                                         // 113
        , "y tiempos"                                                                   // 114
        , "Utilizar esta información para la próxima fusión?"                           // 115
        , "Próxima Fusión"                                                              // 116
        , "No"                                                                          // 117

        , "Conexión"                                                                    // 118
        , "Conexión de Servicio"                                                        // 119
        , "Conexión T"                                                                  // 120
        , "Conexión de Derivacion"                                                      // 121
        , "Conexión T para Agua"                                                        // 122
        , "Principal"                                                                   // 123
        , "Salida"                                                                      // 124
        , "Base"                                                                        // 125
        , "Redonda"                                                                     // 126
        , "Rectangular"                                                                 // 127
        , "Introduzca las Fuerzas Mostradas en la Etiqueta"                             // 128
        , "Calcular Presiones"                                                          // 129
        , "Base de Conexión"                                                            // 130
        , "Parámetros"                                                                  // 131
        , "Fuerzas Mostradas en la Etiqueta"                                            // 132
        , "OD"                                                                          // 133
        , "Diámetro del agujero de la base"                                             // 134
        , "Longitud de la Base"                                                         // 135
        , "Ancho de la Base"                                                            // 136
        , "pulg."                                                                       // 137
        , "Fuerzas"                                                                     // 138
        , "No Info"                                                                     // 139
        , "Error Info"                                                                  // 140

        , "Calibrar"                                                                    // 141
        , "Error Comm."                                                                 // 142
        , "Tubería Exterior"                                                            // 143
        , "Tubería Interior"                                                            // 144
        , "Tipo"                                                                        // 145
        , "Inválida"                                                                    // 146
        , "No calibrado"                                                                // 147
        , "Desconocido"                                                                 // 148
        , "CRC Error"                                                                   // 149
        , "Listo para registro"                                                         // 150 "Machine has no saved header"
        , "Calibre la máquina con los parámetros calculados."                           // 151

        , "el teclado o las flechas arriba/abajo para registrar la temperatura del calentador."//152
		, "Medidor Externo"                                                             // 153
		, "Analizar"                                                                    // 154
		, "Para mover un punto de datos a la vez, haga click para seleccionar la barra deslizante y después utilice las teclas de flecha en el teclado."//155

        , "imprimir"                                                                    // 156 "print"
        , "a"                                                                           // 157 "at"
        , "delta"                                                                       // 158 "delta"
        , "impresión por lotes"                                                         // 159 "batch print"
        , "Presión Interfacial"                                                         // 160

        , "Datos de la versión incorrecta"                                              // 161
		// Bead Height Descriptions
		, "Formación Inicial"                                                           // 162 "Initial"
		, "Calentamiento"                                                               // 163 "Heating"
		, "Labio Mínimo"                                                                // 164 "Min. Lip"
		, "Fusión/Enfriamiento"                                                         // 165 "Fuse/Cool"

		// White Space fix: "          " + "Melt-Filled" + "    " + "Drag" + "      " + "" + ""
		, "Formación Inicial"    //"Melt-Filled"      // 166
		, "Presión de Arrastre"     // "Drag"					      // 167

		, "Fuse To Pipe: "                                                              // 168 This is used for hail port prompt
		, "Project Name: "                                                              // 169
		, "Aborted Joint: "																// 170
		, "Project Number: "															// 171
		, "Pull Number: "																// 172 
		, "Jobsite: "																	// 173 
		, "Ambient Temperature: "														// 174 
		, "Pipe Temperature: "															// 175 
		, "Weather Conditions: "														// 176 
		, "Wind: "																		// 177 
		, "Debeading Required: "														// 178
		, "Intermediate Fusion: "														// 179
		, "Final Pipe Temperature: "													// 180 
		, "Production Data"																// 181 
		, "Left Pipe: "																	// 182 
		, "Lot Number: "																// 183 
		, "Production Date: "															// 184 
		, "Production Time: "															// 185
		, "Pipe Length: "																// 186 
		, "Right Pipe: "																// 187 
		, "Facing Pressure: "															// 188 
		, "Vehicle Serial: "															// 189 
		, "Carriage Serial: "															// 190
		, ""               
        };
    }  // Class Spanish
}
